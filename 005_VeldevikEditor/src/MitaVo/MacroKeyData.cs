using System.Xml.Serialization;
using MitaVo;

using Veldevik.Common;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// XML serialization class for <see cref="IMacroKeysData.Macros"/>.
/// </summary>
public class XmlMacroKeysDataInfo : ISerializationInfo
{
    private IMacroKeyList? owner;

    private XmlMacroKeyDataInfo[] macros = [];

    /// <summary>
    /// Initializes a new instance of the <see cref="XmlMacroKeysDataInfo"/> class.
    /// </summary>
    public XmlMacroKeysDataInfo()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="XmlMacroKeysDataInfo"/> class.
    /// </summary>
    /// <param name="owner">The macro key list that owns this instance.</param>
    public XmlMacroKeysDataInfo(IMacroKeyList owner)
        : this()
    {
        this.owner = owner;
    }

    /// <summary>
    /// Gets or sets <see cref="IMacroKeysData.Macros" />.
    /// </summary>
    [XmlArray]
    [XmlArrayItem("Macro")]
    public XmlMacroKeyDataInfo[] Macros
    {
        get
        {
            // With an owner, the array is rebuilt from the live list on every read, so it reflects
            // entries added or removed since the last assignment.
            if (owner is not null)
            {
                XmlMacroKeyDataInfo[] result = new XmlMacroKeyDataInfo[owner.Count];
                for (int i = 0; i < owner.Count; i++)
                    result[i] = (XmlMacroKeyDataInfo)owner[i].SerializationInfo!;
                return result;
            }

            // Without an owner, the stored entries are returned as assigned.
            return macros;
        }

        set
        {
            macros = value;
            // The value is always kept. The list is replaced only when both an owner and a
            // non-null value exist.
            if (owner is not null && value is not null)
            {
                owner.Clear();

                foreach (XmlMacroKeyDataInfo key in value)
                {
                    IMacroKeyData data = new MacroKeyData();
                    data.SerializationInfo = key;
                    owner.Add(data);
                }
            }
        }
    }

    /// <summary>
    /// Returns whether <see cref="Macros"/> should be serialized.
    /// </summary>
    public bool ShouldSerializeMacros()
    {
        return macros.Length > 0 || (owner is not null && owner.Count > 0);
    }

    /// <inheritdoc/>
    public virtual void FixupReferences(object owner)
    {
        this.owner = (IMacroKeyList)owner;
        // Reassigning the stored entries rebuilds the owner's list from them once the owner is
        // known.
        Macros = macros;
    }

    /// <inheritdoc/>
    public virtual void Load()
    {
        if (owner is null)
            return;
        // Re-reading takes each entry's info from the rebuilt list before loading it.
        macros = Macros;
        foreach (XmlMacroKeyDataInfo macro in macros)
            macro.Load();
    }
}

/// <see cref="IMacroKeyData"/>
public class MacroKeyData : IMacroKeyData
{
    public Keys Keys { get; set; }

    public string Text { get; set; } = string.Empty;

    /// <summary>
    /// Gets the macro's serialization info, loaded from it; setting one copies its values in.
    /// </summary>
    public ISerializationInfo? SerializationInfo
    {
        get
        {
            var info = new XmlMacroKeyDataInfo(this);
            info.Load();
            return info;
        }

        set => value?.FixupReferences(this);
    }
}
