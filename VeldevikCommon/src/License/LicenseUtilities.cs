using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Veldevik.Common.License
{
    /// <summary>
    /// What the licence dialog shows and what its buttons do.
    /// </summary>
    public static class LicenseUtilities
    {
        /// <summary>
        /// Gives the assembly and the resource names of the dialog's images.
        /// </summary>
        public static void GetLicenseDialogImages(out Assembly assembly, out LicenseDialogImages images)
        {
            assembly = typeof(LicenseUtilities).Assembly;
            images = new LicenseDialogImages();
        }

        /// <summary>
        /// The activation tool next to the program, or null when it is not installed.
        /// </summary>
        public static string? GetLicenseActivationToolPath()
        {
            var path = Path.Combine(
                AppContext.BaseDirectory,
                LicenseConsts.Defaults.ActivationToolFileName + (Consts.IsWindows ? ".exe" : string.Empty));
            return File.Exists(path) ? path : null;
        }

        /// <summary>
        /// Whether the current user's registry records the dialog as shown (there is no registry off Windows).
        /// </summary>
        public static bool CheckAlreadyDisplayedinRegistry()
        {
            if (!Consts.IsWindows)
                return false;
            using var key = Registry.CurrentUser.OpenSubKey(LicenseConsts.Defaults.RegistryKeyName);
            return key?.GetValue("DialogShown") is int shown && shown != 0;
        }

        /// <summary>
        /// Buy: opens the purchase page in the browser.
        /// </summary>
        public static void LicenseDialogBuyButtonClick(object? sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo(LicenseConsts.PurchaseUrl) { UseShellExecute = true });
        }

        /// <summary>
        /// Activate: starts the activation tool.
        /// </summary>
        public static void LicenseDialogActivateButtonClick(ILicenseDialogForm dialog)
        {
            var tool = GetLicenseActivationToolPath();
            if (tool != null)
                Process.Start(tool);
        }

        /// <summary>
        /// The resource names of the licence dialog's images.
        /// </summary>
        public class LicenseDialogImages
        {
            private const string Prefix = "Veldevik.Common.License.Images.";

            public string BuyButtonImage { get; } = Prefix + "BuyNow.png";

            public string ActivateButtonImage { get; } = Prefix + "Activate.png";

            public string ContinueButtonImage { get; } = Prefix + "Continue.png";

            public string CloseButtonImage { get; } = Prefix + "Close.png";

            public string LogoImage { get; } = Prefix + "Logo.png";
        }
    }
}
