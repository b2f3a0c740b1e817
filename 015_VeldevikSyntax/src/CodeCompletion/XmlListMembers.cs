namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The completion list of the XML repository: elements, attributes, values, templates.
    /// </summary>
    public class XmlListMembers : ListMembers
    {
    }
}
