namespace Veldevik.Common.License
{
    /// <summary>
    /// Texts and names of the licence dialog.
    /// </summary>
    public static class LicenseConsts
    {
        public const string DefaultDialogTitle = "Veldevik License";

        public const string DefaultDialogProductText = "Veldevik";

        public const string DefaultDialogMessageText =
            "This copy is not licensed. Buy a license, or activate the license you have bought.";

        public const string DefaultDialogDaysText = "Evaluation days left:";

        public const string AllRightsReserved = "All rights reserved.";

        public const string DialogButtonBuyNow = "Buy Now";

        public const string DialogButtonActivate = "Activate";

        public const string DialogButtonContinue = "Continue";

        public const string PurchaseUrl = "http://www.vendor.example/buy";

        public static class Defaults
        {
            /// <summary>
            /// The cross-process flag set while the licence dialog is shown.
            /// </summary>
            public const string DialogInterprocessFlagShownName = "Veldevik.License.DialogShown";

            /// <summary>
            /// The activation tool, next to the program.
            /// </summary>
            public const string ActivationToolFileName = "Veldevik.LicenseActivation";

            /// <summary>
            /// The current user's registry key whose DialogShown value is set when the dialog was shown.
            /// </summary>
            public const string RegistryKeyName = @"Software\Veldevik\License";
        }
    }
}
