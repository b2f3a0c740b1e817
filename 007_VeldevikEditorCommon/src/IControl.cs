namespace Veldevik.Editor.Common
{
    /// <summary>
    /// Marks a control of the WinForms editor line.
    /// </summary>
    public interface IControl
    {
    }
}
