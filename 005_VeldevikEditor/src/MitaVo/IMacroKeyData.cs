using MitaVo;
using Veldevik.Common;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A recorded macro: the keys that play it and the text it types.
/// </summary>
public interface IMacroKeyData
{
    Keys Keys { get; set; }

    string Text { get; set; }

    ISerializationInfo? SerializationInfo { get; set; }
}
