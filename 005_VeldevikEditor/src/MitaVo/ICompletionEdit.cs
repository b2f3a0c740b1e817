using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The header row of a completion list: the filter box and the path.
/// </summary>
public interface ICompletionEdit
{
    AbstractControl EditBox { get; }

    AbstractControl PathLabel { get; }
}
