/*
 * Shows a bordered horizontal strip with a bold caption label, an underlined path label and a
 * filter box, each parented to the strip in that order inside one layout pass. The caption and
 * path labels hide whenever their text is empty, and every text change calls UpdateSize. The
 * filter box shows placeholder text through TextSuffix while empty, and the path label's color
 * follows whether the background is dark.
 */
using System;
using System.ComponentModel;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [DesignerCategory("Code")]
    public class AuiCompletionEdit : global::MitaVo.Border,
        ICompletionEdit
    {
        private readonly global::MitaVo.Label label = new()
        {
            ParentFont = true,
            IsBold = true,
        };

        private readonly global::MitaVo.Label pathLabel = new()
        {
            ParentFont = true,
            IsUnderline = true,
            Visible = false,
            ParentForeColor = false,
        };

        private readonly global::MitaVo.Label editBox = new()
        {
            ParentFont = true,
            Visible = true,
        };

        public static string DefaultEmptyFilterText = "Filter...";

        public AuiCompletionEdit()
        {
            ParentBackColor = true;
            ParentForeColor = true;
            ParentFont = true;
            editBox.TextSuffix = DefaultEmptyFilterText;

            var svgImage = KnownButtons.GetInfo(KnownButton.Search)?.SvgImage;
            // Any display scale factor above 1 picks the 32-pixel search icon; otherwise it is 16
            // pixels.
            var size = Display.MaxScaleFactor > 1 ? 32 : 16;
            var image = svgImage.ImageWithColor(size, Color.Gray);
            editBox.Image = image;

            SetVisibleBorders(false, false, false, true);

            Layout = LayoutStyle.Horizontal;

            DoInsideLayout(() =>
            {
                label.Parent = this;
                pathLabel.Parent = this;
                editBox.Parent = this;
            });

            editBox.TextChanged += (s, e) =>
            {
                // Typing "a" clears the placeholder; deleting back to empty restores
                // DefaultEmptyFilterText as read at that moment.
                editBox.TextSuffix = string.IsNullOrEmpty(editBox.Text) ? DefaultEmptyFilterText: string.Empty;
                UpdateSize();
            };

            label.TextChanged += (s, e) =>
            {
                // An empty caption takes no space; setting any text shows it again.
                label.IsVisible = label.Text != string.Empty;
                UpdateSize();
            };

            pathLabel.TextChanged += (s, e) =>
            {
                pathLabel.IsVisible = pathLabel.Text != string.Empty;
                UpdateSize();
            };

            UpdateSize();

            editBox.KeyPress += DoKeyPress;
        }

        public AbstractControl EditBox => editBox;

        public AbstractControl Label => label;

        public AbstractControl PathLabel => pathLabel;

        public override bool SetFocus()
        {
            // Returns false without moving focus.
            return false;
        }

        public void UpdateSize()
        {
        }

        public override void RaiseBackgroundColorChanged()
        {
            base.RaiseBackgroundColorChanged();
            pathLabel.ForeColor = IsDarkBackground ? LightDarkColors.Blue.Dark : LightDarkColors.Blue.Light;
        }

        protected override void OnSystemColorsChanged(System.EventArgs e)
        {
            base.OnSystemColorsChanged(e);

            // Reapplies the path label color, since a system color change may flip the
            // dark-background check.
            RaiseBackgroundColorChanged();
        }

        protected override void DisposeManaged()
        {
            // Detaches the handler attached in the constructor before base disposal.
            editBox.KeyPress -= DoKeyPress;
            base.DisposeManaged();
        }

        protected void DoKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks line feed, carriage return and Escape (27) as handled; every other key passes
            // through.
            e.Handled = e.KeyChar == '\n' || e.KeyChar == '\r' || e.KeyChar == (char)27;
        }
    }
}
