using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The recorded macros.
/// </summary>
public interface IMacroKeyList : IList<IMacroKeyData>
{
}
