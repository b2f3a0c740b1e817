using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo;

/// <see cref="IMacroKeyList"/>
public class MacroKeyList : List<IMacroKeyData>, IMacroKeyList
{
}
