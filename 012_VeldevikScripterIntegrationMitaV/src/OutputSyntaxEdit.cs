using System.ComponentModel;
using System.Drawing;
using Veldevik.Common;
using Veldevik.Editor.MitaVo;
using MitaVo;
using MitaVo.Extensions;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// An edit box used for text input/output.
    /// </summary>
    public class OutputSyntaxEdit : SyntaxEdit, IOutputTextBox
    {
        /// <summary>
        /// Gets or sets a value indicating whether the view should scroll to the end of the content
        /// automatically when the editor's size changes.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the view automatically scrolls to the end when the control is resized;
        /// otherwise, <see langword="false"/>.
        /// The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This property is useful for log viewers or console-like controls where new content
        /// should always remain visible to the user.
        /// </remarks>
        public virtual bool ScrollToEndOnSizeChanged { get; set; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputSyntaxEdit"/> class.
        /// </summary>
        public OutputSyntaxEdit()
        {
            DebugIdentifier = nameof(OutputSyntaxEdit);

            // The flag is stored in the shared CustomAttr bag under the exact key "HideFromTests",
            // so any code reading it must use the same spelling.
            CustomAttr["HideFromTests"] = true;

            HasBorder = false;

            // The box is output-only, so text changes come through AppendText, SetText, Add and
            // Clear rather than typing.
            ReadOnly = true;

            AllowDefaultContextMenu = false;

            WordWrap = true;

            // On Windows the theme follows the system light or dark setting once, at construction;
            // later appearance changes are not picked up here.
            if (Consts.IsWindows)
            {
                if (SystemSettings.AppearanceIsDark)
                {
                    VisualThemeType = VisualThemeType.Dark3;
                }
                else
                {
                    VisualThemeType = VisualThemeType.Light4;
                }
            }
            else
            {
                // Every non-Windows platform always gets the dark theme, whatever the system
                // appearance.
                VisualThemeType = VisualThemeType.Dark3;
            }

            // Resizing can leave the latest line out of view, so the view jumps back to the end
            // after each size change unless ScrollToEndOnSizeChanged is false.
            SizeChanged += (s, e) =>
            {
                if (ScrollToEndOnSizeChanged)
                {
                    EditUtilities.LogViewGoToEnd(this);
                }
            };
        }

        /// <summary>
        /// Gets a value indicating whether the edit box contains any text.
        /// </summary>
        public bool HasText => this.Lines.Count > 0;

        /// <inheritdoc/>
        public int SelectionLength
        {
            get => Selection.SelectionLength;
            set => Selection.SelectionLength = value;
        }

        /// <inheritdoc/>
        public string SelectedText => Selection.SelectedText;

        /// <summary>
        /// Appends text to the end of the edit box.
        /// </summary>
        /// <param name="text">The text to append.</param>
        public void AppendText(string text)
        {
            // Each call adds a whole new line rather than continuing the last one, so calling it
            // with "a" and then "b" gives two lines.
            Lines.Add(text);
        }

        /// <summary>
        /// Sets the entire content of the edit box.
        /// </summary>
        /// <param name="s">The new text content.</param>
        public void SetText(string s)
        {
            Text = s;
            // Replacing the text resets the selection length to zero.
            SelectionLength = 0;
        }

        /// <summary>
        /// Adds a new line of text to the log view.
        /// </summary>
        /// <param name="s">The text to add.</param>
        public void Add(string s)
        {
            // The helper may treat the string as a command instead of a plain line, so the result
            // can differ from AppendText.
            EditUtilities.LogViewAddLineOrRunCmd(this, s);
        }

        /// <summary>
        /// Removes all lines of text from the log view.
        /// </summary>
        public void Clear() => Lines.Clear();

        /// <summary>
        /// Moves to the end of the text in the edit box.
        /// </summary>
        public void MoveToEndOfText()
        {
            EditUtilities.LogViewGoToEnd(this);
        }

        /// <summary>
        /// Scrolls the edit box to the beginning, so that the first line of text is visible.
        /// </summary>
        public void GoToBegin()
        {
            EditUtilities.LogViewGoToBegin(this);
        }

        /// <summary>
        /// Makes the specified position visible in the view.
        /// </summary>
        /// <param name="position">The position to make visible.</param>
        /// <param name="centerLine">
        /// If <see langword="true"/>, centers the line vertically in the view; otherwise uses minimal scrolling.
        /// </param>
        /// <remarks>
        /// This method can be used to programmatically focus the view on a specific location,
        /// such as after search or selection operations.
        /// </remarks>
        /// <example>
        /// <code language="cs">
        /// syntaxEdit.MakeVisible(new Point(5, 10), centerLine: true);
        /// </code>
        /// </example>
        public override void MakeVisible(Point position, bool centerLine)
        {
            base.MakeVisible(position, centerLine);
        }
    }
}
