using System.Windows.Forms;

namespace Veldevik.Editor.GestureConverter
{
    /// <summary>
    /// Reads key names such as "Ctrl+Shift+K" or "F5".
    /// </summary>
    public static class KeyGestureConverter
    {
        /// <summary>
        /// The keys the name stands for; throws when it names none.
        /// </summary>
        public static Keys FromString(string keyName)
        {
            return (Keys)new KeysConverter().ConvertFromInvariantString(keyName);
        }
    }
}
