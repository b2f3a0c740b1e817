using System.Windows.Input;

namespace Veldevik.Editor.Wpf
{
    /// <summary>
    /// A key of the WPF script editor with its modifiers, as key actions name it (e.g. Ctrl+K).
    /// </summary>
    public readonly record struct Keys(Key Key, ModifierKeys Modifiers);
}
