using System.Collections.Generic;

namespace Veldevik.Editor.MitaVo;

/// <see cref="IEditLineStyles"/>
public class EditLineStyles : List<IEditLineStyle>, IEditLineStyles
{
}
