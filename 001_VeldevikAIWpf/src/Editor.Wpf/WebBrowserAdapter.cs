using System.Windows.Controls;

namespace Veldevik.Editor.Wpf
{
    /// <summary>
    /// Shows HTML in a <see cref="WebBrowser"/>, inside the page template.
    /// </summary>
    public class WebBrowserAdapter
    {
        private const string PageTemplate =
            "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"></head>" +
            "<body style=\"font-family: Segoe UI, sans-serif; font-size: 10pt\">{0}" +
            "<script>window.scrollTo(0, document.body.scrollHeight);</script></body></html>";

        private readonly WebBrowser webBrowser;

        public WebBrowserAdapter(WebBrowser webBrowser)
        {
            this.webBrowser = webBrowser;
        }

        /// <summary>
        /// Shows the HTML body in the page template, scrolled to its end.
        /// </summary>
        public void TemplatedNavigateToString(string body)
        {
            webBrowser.NavigateToString(PageTemplate.Replace("{0}", body));
        }
    }
}
