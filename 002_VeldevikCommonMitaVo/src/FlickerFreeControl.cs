using System.ComponentModel;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Base class for the controls.
    /// </summary>
    public class FlickerFreeControl : ScrollableUserControl, ISyntaxEditPainterContext
    {
        /// <summary>
        /// Starts true and the setter forces true, so the control always reports a transparent
        /// background.
        /// </summary>
        private bool transparent = true;

        /// <summary>
        /// Occurs when control should paint its background in transparent mode.
        /// </summary>
        [Category("Appearance")]
        [Description("Occurs when control should paint its background in transparent mode.")]
        public event PaintEventHandler? PaintBackground;

        /// <summary>
        /// Gets or sets a boolean value that indicates whether control should draw its background.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Gets or sets a boolean value that indicates whether control should draw its background.")]
        public virtual bool Transparent
        {
            get
            {
                return transparent;
            }

            set
            {
                // Any assigned value is replaced with true, so OnTransparentChanged never fires
                // after construction.
                value = true; /* Always true */
                if (transparent != value)
                {
                    transparent = value;
                    OnTransparentChanged();
                }
            }
        }

        /// <summary>
        /// Gets a boolean value that indicates whether to draw background using
        /// <see cref="PaintBackground"/> event.
        /// </summary>
        protected virtual bool IsTransparent
        {
            get
            {
                // Derived classes may override this to decide separately whether PaintBackground
                // drawing is used.
                return Transparent;
            }
        }

        /// <summary>
        /// Raises the <see cref="PaintBackground"/>.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
        public void RaisePaintBackground(object? sender, PaintEventArgs e)
        {
            // Public so that painters outside the control can forward background painting to
            // subscribers.
            PaintBackground?.Invoke(sender, e);
        }

        /// <summary>
        /// The actual <see cref="Transparent"/> value has been changed.
        /// </summary>
        protected virtual void OnTransparentChanged()
        {
        }

        /// <summary>
        /// Draws content on the specified bounds area of the control using <see cref="Graphics"/> object.
        /// </summary>
        /// <param name="bounds">
        /// A <see cref="RectD"/> that represents the area of the control onto which the content
        /// should be drawn.
        /// </param>
        /// <param name="graphics">
        /// The <see cref="Graphics"/> to use for drawing operations. This graphics can be modified
        /// freely, as the framework automatically restores it to its original state after the drawing is
        /// complete.
        /// </param>
        protected virtual void OnPaint(RectD bounds, Graphics graphics)
        {
        }
    }
}
