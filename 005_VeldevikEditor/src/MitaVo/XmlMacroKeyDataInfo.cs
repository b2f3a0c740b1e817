using MitaVo;
using Veldevik.Common;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// XML serialization wrapper for one macro.
/// </summary>
public class XmlMacroKeyDataInfo : ISerializationInfo
{
    private IMacroKeyData? owner;

    public XmlMacroKeyDataInfo()
    {
    }

    public XmlMacroKeyDataInfo(IMacroKeyData owner) => this.owner = owner;

    public Keys Keys { get; set; }

    public string Text { get; set; } = string.Empty;

    /// <summary>
    /// Attaches the macro and copies the values loaded earlier into it.
    /// </summary>
    public void FixupReferences(object owner)
    {
        this.owner = (IMacroKeyData)owner;
        this.owner.Keys = Keys;
        this.owner.Text = Text;
    }

    /// <summary>
    /// Takes the values of the attached macro.
    /// </summary>
    public void Load()
    {
        if (owner is not null)
            (Keys, Text) = (owner.Keys, owner.Text);
    }
}
