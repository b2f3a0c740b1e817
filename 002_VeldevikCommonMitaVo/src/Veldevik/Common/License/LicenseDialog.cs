using System;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using MitaVo;
using System.ComponentModel;

namespace Veldevik.Common.License
{
    public class LicenseDialog : DialogWindow, ILicenseDialogForm
    {
        /// <summary>
        /// When true, ConfigureForContinueOnly returns early and leaves all three buttons visible.
        /// </summary>
        static readonly bool TestAllButtons = false;

        readonly IContainer components;

        readonly Label lblMessage;
        readonly Label lblDays;
        readonly Label lblProduct;
        readonly Panel copyrightAndImagePanel;
        readonly PictureBox pictureBox1;
        readonly Label labelAllRightsReserved;
        readonly LinkLabel lblUrl;
        readonly Label lblCopyright;
        readonly SpeedButton buyButton;
        readonly SpeedButton activateButton;
        readonly SpeedButton continueButton;
        readonly Panel mainPanel;
        readonly ToolBar toolbar;

        /// <summary>
        /// Names of the embedded images, filled in by GetLicenseDialogImages together with the
        /// assembly that holds them.
        /// </summary>
        readonly LicenseUtilities.LicenseDialogImages dialogImages;

        /// <summary>
        /// These are loaded once in the constructor and hold the final scaled and recolored
        /// versions. ContinueButtonImageName reuses them to change the continue button's picture.
        /// </summary>
        readonly Bitmap buyButtonImage;
        readonly Bitmap activateButtonImage;
        readonly Bitmap continueButtonImage;
        readonly Bitmap closeButtonImage;

        /// <summary>
        /// Starts as "Continue" because the constructor gives the continue button the continue
        /// image.
        /// </summary>
        string continueButtonImageName = "Continue";
        /// <summary>
        /// Static, so it is shared by every instance. It is created from the name in
        /// LicenseConsts.Defaults, set in ShowLicenseDialog and cleared in OnDialogClosed.
        /// </summary>
        static readonly InterprocessFlag DialogShown =
            new(LicenseConsts.Defaults.DialogInterprocessFlagShownName);

        public LicenseDialog()
        {
            try
            {
                Padding = 10;

                Name = nameof(LicenseDialog);

                StartLocation = WindowStartLocation.CenterScreen;
                Title = LicenseConsts.DefaultDialogTitle;
                TopMost = true;
                Icon = KnownIcons.Default;
                MinimizeEnabled = false;
                MaximizeEnabled = false;
                HasSystemMenu = false;
                Resizable = true;
                EscModalResult = ModalResult.Cancel;
                Padding = 10;

                // The three button fields created here are reassigned further down to the buttons
                // returned by the toolbar, and those are the ones wired to click handlers.
                mainPanel = new();
                toolbar = new();
                lblMessage = new Label();
                lblDays = new Label();
                lblProduct = new Label();
                copyrightAndImagePanel = new Panel();
                labelAllRightsReserved = new Label();
                lblUrl = new LinkLabel();
                lblCopyright = new Label();
                pictureBox1 = new PictureBox();
                buyButton = new();
                activateButton = new();
                continueButton = new();
                toolbar.ImageToText = ImageToText.ImageAboveText;
                toolbar.TextVisible = true;
                // Paired with ResumeLayout(true) further down. The width and height calculation
                // runs after that call, so it sees laid-out positions such as mainPanel.Bottom.
                SuspendLayout();

                // Read once, so every label color and image below uses the same light or dark
                // choice.
                var dark = IsDarkBackground;

                lblMessage.Margin = 10;
                lblMessage.SuggestedWidth = 600;
                lblMessage.WordWrap = true;
                lblMessage.Name = nameof(lblMessage);
                lblMessage.Text = LicenseConsts.DefaultDialogMessageText;
                lblDays.Margin = 10;
                lblDays.Name = nameof(lblDays);
                lblDays.Text = LicenseConsts.DefaultDialogDaysText;
                // Stays hidden until a caller sets DaysVisible through the interface.
                lblDays.Visible = false;
                lblDays.ParentForeColor = false;
                lblDays.ForeColor = LightDarkColors.Red.LightOrDark(dark);

                lblProduct.Margin = 10;
                lblProduct.Name = nameof(lblProduct);
                lblProduct.Text = LicenseConsts.DefaultDialogProductText;
                lblProduct.ParentForeColor = false;
                lblProduct.ForeColor = LightDarkColors.Blue.LightOrDark(dark);
                // ParentFont must be false, or the bold font set next would be replaced by the
                // parent's font.
                lblProduct.ParentFont = false;

                // The bold font is taken from the label's current effective font and made 4 units
                // larger.
                lblProduct.Font = lblProduct.RealFont.AsBold.IncSize(4);

                copyrightAndImagePanel.Layout = LayoutStyle.Horizontal;
                labelAllRightsReserved.Text = LicenseConsts.AllRightsReserved;
                labelAllRightsReserved.Margin = new(10, 0, 10, 0);
                lblUrl.Name = nameof(lblUrl);
                lblUrl.Url = "http://www.vendor.example";
                lblUrl.Text = "http://www.vendor.example";
                lblUrl.Margin = new(10, 0, 10, 0);
                lblCopyright.Name = nameof(lblCopyright);
                lblCopyright.Text = Consts.GetCopyrightString();
                lblCopyright.Margin = new(10, 0, 10, 0);
                pictureBox1.Margin = 10;
                pictureBox1.Name = nameof(pictureBox1);
                pictureBox1.TabStop = false;
                // Returns the assembly that holds the resources and the set of resource names to
                // load from it.
                LicenseUtilities.GetLicenseDialogImages(out var dialogAssembly, out dialogImages);

                buyButtonImage = ControlUtilities.LoadImageFromAssembly(
                    dialogAssembly,
                    dialogImages.BuyButtonImage);
                activateButtonImage = ControlUtilities.LoadImageFromAssembly(
                    dialogAssembly,
                    dialogImages.ActivateButtonImage);
                continueButtonImage = ControlUtilities.LoadImageFromAssembly(
                    dialogAssembly,
                    dialogImages.ContinueButtonImage);
                closeButtonImage = ControlUtilities.LoadImageFromAssembly(
                    dialogAssembly,
                    dialogImages.CloseButtonImage);

                var logoImage = ControlUtilities.LoadImageFromAssembly(
                    dialogAssembly,
                    dialogImages.LogoImage);

                // Scaling runs before recoloring, so the dark-mode pass works on images that are
                // already at the display scale.
                Image.ScaleImages(
                    ScaleFactor,
                    buyButtonImage,
                    activateButtonImage,
                    continueButtonImage,
                    logoImage);

                // RecolorForDarkModeIfRequired returns an image, and the result is stored back so
                // the fields and logoImage hold the version that is actually shown.
                buyButtonImage = buyButtonImage.RecolorForDarkModeIfRequired(dark);
                activateButtonImage = activateButtonImage.RecolorForDarkModeIfRequired(dark);
                continueButtonImage = continueButtonImage.RecolorForDarkModeIfRequired(dark);
                closeButtonImage = closeButtonImage.RecolorForDarkModeIfRequired(dark);
                logoImage = logoImage.RecolorForDarkModeIfRequired(dark);

                // Toolbar order is buy, 15-unit spacer, activate, 15-unit spacer, continue.
                buyButton = toolbar.AddSpeedBtnCore(
                    ToolBar.ItemKind.Item,
                    LicenseConsts.DialogButtonBuyNow,
                    ImageSet.FromImage(buyButtonImage));

                var spacerBuy = toolbar.AddSpacerCore(15);

                activateButton = toolbar.AddSpeedBtnCore(
                    ToolBar.ItemKind.Item,
                    LicenseConsts.DialogButtonActivate,
                    ImageSet.FromImage(activateButtonImage));

                var spacerActivate = toolbar.AddSpacerCore(15);

                continueButton = toolbar.AddSpeedBtnCore(
                    ToolBar.ItemKind.Item,
                    LicenseConsts.DialogButtonContinue,
                    ImageSet.FromImage(continueButtonImage));

                // The spacers are centered along with the buttons so the gaps stay between them.
                toolbar.SetToolAlignCenter(buyButton.UniqueId, true);
                toolbar.SetToolAlignCenter(activateButton.UniqueId, true);
                toolbar.SetToolAlignCenter(continueButton.UniqueId, true);
                toolbar.SetToolAlignCenter(spacerBuy.UniqueId, true);
                toolbar.SetToolAlignCenter(spacerActivate.UniqueId, true);

                activateButton.Click += OnActivateClick;
                continueButton.Click += OnContinueClick;
                // The close handler clears the shared shown flag however the dialog is closed.
                Closed += OnDialogClosed;
                // The activate button is shown only when LicenseUtilities reports a path to the
                // activation tool.
                if (LicenseUtilities.GetLicenseActivationToolPath() is null)
                {
                    activateButton.Visible = false;
                }

                pictureBox1.VerticalAlignment = VerticalAlignment.Center;

                var copyrightPanel = new Panel
                {
                    Layout = LayoutStyle.Vertical,
                    VerticalAlignment = VerticalAlignment.Center,
                };

                copyrightPanel.Controls.Add(lblCopyright);
                copyrightPanel.Controls.Add(labelAllRightsReserved);
                copyrightPanel.Controls.Add(lblUrl);

                copyrightAndImagePanel.HorizontalAlignment = HorizontalAlignment.Left;
                copyrightAndImagePanel.Controls.Add(copyrightPanel);
                copyrightAndImagePanel.Controls.Add(pictureBox1);

                mainPanel.Layout = LayoutStyle.Vertical;
                mainPanel.HasBorder = false;

                mainPanel.Controls.Add(lblProduct);
                mainPanel.Controls.Add(lblMessage);
                mainPanel.Controls.Add(lblDays);
                mainPanel.Controls.Add(toolbar);

                mainPanel.Controls.Add(copyrightAndImagePanel);

                Controls.Add(mainPanel);

                pictureBox1.Image = logoImage;

                // Buy goes straight to a static LicenseUtilities handler. Activate goes through
                // OnActivateClick, which passes this dialog along.
                buyButton.Click += LicenseUtilities.LicenseDialogBuyButtonClick;

                ResumeLayout(true);

                var copyrightWidth = MeasureCanvas.GetTextExtent(lblCopyright.Text, RealFont).Width;
                var pictureWidth = pictureBox1.Image.SizeDip(ScaleFactor).Width;
                var mainWidth = Math.Max(lblProduct.SuggestedWidth, copyrightWidth + pictureWidth);
                var dialogWidth = mainWidth + 50;

                MinimumSize = new SizeD(dialogWidth, mainPanel.Bottom + 50);
                // Sizes the window to its content. The MinimumSize set just above keeps it from
                // shrinking below the computed bounds.
                SetSizeToContent(WindowSizeToContentMode.WidthAndHeight);

                mainPanel.Alignment = HVAlignment.Center;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// These members are explicit interface implementations, so they are reachable only through
        /// an ILicenseDialogForm reference.
        /// </summary>
        string ILicenseDialogForm.ProductText
        {
            get => lblProduct.Text;
            set => lblProduct.Text = value;
        }

        string ILicenseDialogForm.MessageText
        {
            get => lblMessage.Text;
            set => lblMessage.Text = value;
        }

        string ILicenseDialogForm.DaysText
        {
            get => lblDays.Text;
            set => lblDays.Text = value;
        }

        /// <summary>
        /// The interface's Text maps to the window title, not to a label.
        /// </summary>
        string ILicenseDialogForm.Text
        {
            get => Title;
            set => Title = value;
        }

        bool ILicenseDialogForm.DaysVisible
        {
            get => lblDays.Visible;
            set => lblDays.Visible = value;
        }

        string ILicenseDialogForm.ContinueButtonText
        {
            get => continueButton.Text;
            set => continueButton.Text = value;
        }

        /// <summary>
        /// Only "Continue", "Activate", "BuyNow" and "Close" are accepted, compared
        /// case-sensitively. Any other value leaves both the name and the image unchanged. Setting
        /// "Activate" changes only the picture, and the button's click still closes the dialog.
        /// </summary>
        public string ContinueButtonImageName
        {
            get => continueButtonImageName;
            set
            {
                if (value == "Continue")
                {
                    continueButtonImageName = value;
                    continueButton.Image = continueButtonImage;
                }
                else
                if (value == "Activate")
                {
                    continueButtonImageName = value;
                    continueButton.Image = activateButtonImage;
                }
                else if (value == "BuyNow")
                {
                    continueButtonImageName = value;
                    continueButton.Image = buyButtonImage;
                }
                else if (value == "Close")
                {
                    continueButtonImageName = value;
                    continueButton.Image = closeButtonImage;
                }
            }
        }

        /// <summary>
        /// The in-memory flag is checked first. When it is false, the answer comes from the
        /// registry check.
        /// </summary>
        public static bool AlreadyDisplayed()
        {
            if (DialogShown.Value)
                return true;

            return LicenseUtilities.CheckAlreadyDisplayedinRegistry();
        }

        /// <summary>
        /// The flag is set before the dialog opens, so AlreadyDisplayed returns true while it is
        /// showing. The dialog result is ignored, and onClose, which may be null, runs when the
        /// dialog completes.
        /// </summary>
        void ILicenseDialogForm.ShowLicenseDialog(Action? onClose)
        {
            DialogShown.Value = true;
            ShowDialogAsync(null, result => onClose?.Invoke());
        }

        public ILicenseDialogProvider GetProvider() => LicenseDialogProvider.Instance;

        /// <summary>
        /// Hides buy and activate, then moves continue to activate's position so it fills the
        /// middle slot.
        /// </summary>
        public void ConfigureForContinueOnly()
        {
            if (TestAllButtons)
                return;
            activateButton.Hide();
            buyButton.Hide();
            continueButton.Location = activateButton.Location;
        }

        /// <summary>
        /// Disposes the container only on an explicit dispose and when it is not null, then lets
        /// the base class release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Passes the dialog itself so the shared handler can act on this window.
        /// </summary>
        void OnActivateClick(object? sender, EventArgs e)
        {
            LicenseUtilities.LicenseDialogActivateButtonClick(this);
        }

        /// <summary>
        /// Closing raises Closed, which runs OnDialogClosed and clears the shown flag.
        /// </summary>
        void OnContinueClick(object? sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The handler unsubscribes through the sender before clearing the flag. After that,
        /// AlreadyDisplayed depends only on the registry check.
        /// </summary>
        void OnDialogClosed(object? sender, EventArgs e)
        {
            if (sender is Form form)
            {
                form.Closed -= OnDialogClosed;
            }
            DialogShown.Value = false;
        }
    }
}
