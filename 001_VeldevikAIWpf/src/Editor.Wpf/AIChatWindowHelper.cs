using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using AIServices;
using Veldevik.AI.Common;

namespace Veldevik.Editor.Wpf
{
    /// <summary>
    /// The AI chat shown in a web browser: each prompt and its answer are added to the chat, which the
    /// adapter shows. The helper is the browser's scripting object.
    /// </summary>
    [ComVisible(true)]
    public class AIChatWindowHelper
    {
        private readonly WebBrowserAdapter adapter;
        private readonly StringBuilder chat = new StringBuilder();

        public AIChatWindowHelper(WebBrowserAdapter adapter)
        {
            this.adapter = adapter;
        }

        /// <summary>
        /// Gets the object that the page's scripts reach as window.external.
        /// </summary>
        public object ObjectForScripting => this;

        /// <summary>
        /// Adds the prompt to the chat, gets the answer from <paramref name="getResponse"/> (from the
        /// request's provider when null) and adds it, or the error, to the chat.
        /// </summary>
        public async Task PostAiCommand(AIRequestParams requestParams, GetAIResponseDelegate? getResponse)
        {
            AddMessage(AIProviderConsts.UserTitle, requestParams.Prompt);
            string answer;
            try
            {
                answer = getResponse != null
                    ? await getResponse(requestParams)
                    : await AIServiceStandIn.SendPromptAsync(
                        requestParams.Provider?.Name ?? string.Empty,
                        requestParams.Model,
                        requestParams.FullPrompt);
            }
            catch (Exception e)
            {
                answer = e.Message;
            }

            AddMessage(AIProviderConsts.AnswerTitle, answer);
        }

        /// <summary>
        /// Adds the sign-in result to the chat: the error, or the provider signed in to.
        /// </summary>
        public void ShowLoginResultMessage(AIProviderItem? provider, string? exceptionText)
        {
            chat.Append(exceptionText != null
                ? $"<p><b>[Error]</b></p><pre>{WebUtility.HtmlEncode(exceptionText)}</pre>"
                : string.Format(AIProviderConsts.LoginResultTemplate, WebUtility.HtmlEncode(provider?.Name)));
            adapter.TemplatedNavigateToString(chat.ToString());
        }

        private void AddMessage(string title, string text)
        {
            chat.Append($"<p><b>{title}:</b></p><div style=\"white-space: pre-wrap\">{WebUtility.HtmlEncode(text)}</div>");
            adapter.TemplatedNavigateToString(chat.ToString());
        }
    }
}
