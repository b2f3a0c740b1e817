/*
 * Holds the drawing state for one editor element: its text, whether it is selected, two style
 * values, and its char, line, page and gutter-image indexes. Properties read and write the backing
 * fields directly, with no checks. Reset puts every field back to its starting value, except that
 * the style's Data becomes 255.
 */
using System;
using Veldevik.Drawing;
using MitaVo;
using Veldevik.Syntax;
using System.Runtime;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Provides a container with information about editor element for drawing.
    /// </summary>
    public class DrawInfo : IDrawInfo
    {
        /// <summary>
        /// Text starts as an empty string rather than null. The setter stores whatever it is given,
        /// so null can still be assigned.
        /// </summary>
        private string text = string.Empty;
        private bool selection;
        private StringItemInfo style;
        private TextStyle textStyle;
        /// <summary>
        /// These four indexes start at -1, the same value Reset restores, so -1 marks a container
        /// whose position has not been filled in.
        /// </summary>
        private int ch = -1;
        private int line = -1;
        private int page = -1;
        private int gutterImage = -1;

        /// <inheritdoc/>
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }

        /// <inheritdoc/>
        public bool Selection
        {
            get
            {
                return selection;
            }

            set
            {
                selection = value;
            }
        }

        /// <inheritdoc/>
        public StringItemInfo Style
        {
            get
            {
                return style;
            }

            set
            {
                style = value;
            }
        }

        /// <inheritdoc/>
        public TextStyle TextStyle
        {
            get
            {
                return textStyle;
            }

            set
            {
                textStyle = value;
            }
        }


        /// <inheritdoc/>
        public int Char
        {
            get
            {
                return ch;
            }

            set
            {
                ch = value;
            }
        }

        /// <inheritdoc/>
        public int Line
        {
            get
            {
                return line;
            }

            set
            {
                line = value;
            }
        }

        /// <inheritdoc/>
        public int GutterImage
        {
            get
            {
                return gutterImage;
            }

            set
            {
                gutterImage = value;
            }
        }


        /// <inheritdoc/>
        public int Page
        {
            get
            {
                return page;
            }

            set
            {
                page = value;
            }
        }

        /// <summary>
        /// Resets the state of a container.
        /// </summary>
        public void Reset()
        {
            text = string.Empty;
            selection = false;
            textStyle = default;
            ch = -1;
            line = -1;
            page = -1;
            gutterImage = -1;
            // Style is cleared first so that no field other than Data keeps a value from earlier
            // use. Data is then set to 255, whereas a newly constructed instance leaves it at its
            // default, so a fresh container and a reset one differ there.
            style = default(StringItemInfo);
            style.Data = 255;
        }
    }
}
