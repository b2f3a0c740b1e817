using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Contains extension methods for the <see cref="Keys"/>.
    /// </summary>
    public static class KeysExtensions
    {
        /// <summary>
        /// Determines whether this key is a navigation or a system key.
        /// </summary>
        /// <param name="key">The key.</param>
        public static bool IsNavigationOrSystemKey(this Keys key)
        {
            // Modifier, paging, arrow and F1 to F10 keys count; F11, F12, Home, End and other keys
            // return false.
            switch (key)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                // Menu is the Alt key.
                case Keys.Menu:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                case Keys.LControlKey:
                case Keys.RControlKey:
                    return true;
            }

            return false;
        }
    }
}
