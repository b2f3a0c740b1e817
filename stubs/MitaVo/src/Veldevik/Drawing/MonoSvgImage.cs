// Stand-in for the MitaVo UI toolkit (headless): a one-colour vector image named by a url; "embres:" urls name a
// resource embedded in a loaded assembly. A missing resource throws.
namespace Veldevik.Drawing;

public class MonoSvgImage : SvgImage
{
    public MonoSvgImage(string url)
    {
        const string prefix = "embres:";
        var name = url.StartsWith(prefix) ? url[prefix.Length..] : url;
        using var stream = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
            .Select(a => a.GetManifestResourceStream(name)).FirstOrDefault(s => s is not null)
            ?? throw new FileNotFoundException("No embedded resource " + name, name);
    }
}
