using Veldevik.Drawing;
using MitaVo;
using System;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Event arguments for the MessageBox call event.
    /// </summary>
    public class MessageBoxEventArgs
    {
        /// <summary>
        /// Gets the text to display.
        /// </summary>
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// Gets the window that will own the message box.
        /// </summary>
        public Window? Owner { get; set; }

        /// <summary>
        /// Gets the text to display in the title bar of the message box.
        /// </summary>
        public string? Caption { get; set; }

        /// <summary>
        /// Gets the buttons to appear on the message box.
        /// </summary>
        public MessageBoxButtons Buttons { get; set; }

        /// <summary>
        /// Gets the icon to appear in the message box.
        /// </summary>
        public MessageBoxIcon Icon { get; set; }

        /// <summary>
        ///  Gets a value indicating which button was clicked by the user.
        /// </summary>
        public DialogResult DialogResult { get; set; } = DialogResult.None;

        /// <summary>
        /// Creates <see cref="MessageBoxEventArgs"/> with specified parameters.
        /// </summary>
        public MessageBoxEventArgs(
            string message,
            Window? owner,
            string? caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            Owner = owner;
            Message = message;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the message box was shown by the application
        /// or handled by the environment.
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Delegate for processing message box event.
    /// </summary>
    /// <param name="e"></param>
    public delegate void MessageBoxEvent(MessageBoxEventArgs e);

    /// <summary>
    /// Implements message box showing.
    /// </summary>
    public class MessageBoxHandler
    {
        /// <summary>
        /// Static constructor: runs once, before the first use of MessageBoxHandler, and routes
        /// ErrorHandler.OnError to OnError. Init has an empty body, but calling it still triggers
        /// this constructor.
        /// </summary>
        static MessageBoxHandler()
        {
            ErrorHandler.OnError += OnError;
        }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        public static void Init()
        {
        }

        /// <summary>
        /// Default error handler.
        /// </summary>
        /// <param name="e"></param>
        public static void OnError(ErrorEventArgs e)
        {
            // Errors always show an OK button and an Error icon. A null caption becomes an empty
            // string.
            Show(e.Message, e.Caption ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="message"></param>
        public static void Show(string message)
        {   
            MessageBox.Show(message);
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="onClose"></param>
        public static void Show(string message, Action<DialogResult>? onClose)
        {
            // ToDelegate(null) still returns a non-null delegate that does nothing, so
            // MessageBox.Show always receives a callback.
            MessageBox.Show(message, ToDelegate(onClose));
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="onClose"></param>
        public static void Show(string message, string caption, Action<DialogResult>? onClose = null)
        {
            MessageBox.Show(message, caption, ToDelegate(onClose));
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="onClose"></param>
        public static void Show(
            Window owner,
            string message,
            string caption,
            Action<DialogResult>? onClose = null)
        {
            MessageBox.Show(owner, message, caption, ToDelegate(onClose));
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="onClose"></param>
        public static void Show(
            string message,
            string caption,
            MessageBoxButtons buttons,
            Action<DialogResult>? onClose = null)
        {
            MessageBox.Show(message, caption, buttons, ToDelegate(onClose));
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="onClose"></param>
        public static void Show(
            string message,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            Action<DialogResult>? onClose = null)
        {
            MessageBox.Show(message, caption, buttons, icon, ToDelegate(onClose));
        }

        /// <summary>
        /// Displays a message. The message box is positioned at the lower right of 
        /// the screen and it automatically disappears after a fixed interval.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="onClose"></param>
        public static void Show(
            Window owner,
            string message,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            Action<DialogResult>? onClose = null)
        {
            MessageBox.Show(owner, message, caption, buttons, icon, ToDelegate(onClose));
        }

        /// <summary>
        /// Adapts an Action&lt;DialogResult&gt; to MessageBoxResultDelegate by passing on only
        /// info.Result. The result is never null, despite the nullable return type.
        /// </summary>
        private static MessageBoxResultDelegate? ToDelegate(Action<DialogResult>? value)
        {
            return info =>
            {
                // A null action makes the callback a no-op.
                value?.Invoke(info.Result);
            };
        }
    }
}
