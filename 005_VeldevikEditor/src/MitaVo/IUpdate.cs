namespace Veldevik.Editor.MitaVo;

/// <summary>
/// An object whose updates can be batched: the last EndUpdate applies them.
/// </summary>
public interface IUpdate
{
}
