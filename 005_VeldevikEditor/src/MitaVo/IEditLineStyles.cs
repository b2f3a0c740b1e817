using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The line styles of an editor.
/// </summary>
public interface IEditLineStyles : IList<IEditLineStyle>
{
}
