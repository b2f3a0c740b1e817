using System.Collections.Generic;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// A list of undo records that counts the records holding real edits.
/// </summary>
public interface IUndoList : IList<IUndoData>
{
}
