using System.Collections.Generic;
using System.Windows.Forms;

namespace Veldevik.Editor
{
    /// <summary>
    /// The key bindings of a <see cref="SyntaxEdit"/>: a key with its modifiers runs an action.
    /// </summary>
    public class KeyList
    {
        private readonly Dictionary<Keys, KeyEvent> actions = new Dictionary<Keys, KeyEvent>();

        /// <summary>
        /// Binds the key, replacing its former action.
        /// </summary>
        public void AddNormal(Keys key, KeyEvent action)
        {
            actions[key] = action;
        }

        /// <summary>
        /// Runs the action bound to the key; false when none is.
        /// </summary>
        public bool Execute(Keys key)
        {
            if (!actions.TryGetValue(key, out KeyEvent action))
                return false;
            action();
            return true;
        }
    }
}
