using System;

namespace Veldevik.Common.License
{
    /// <summary>
    /// The licence dialog as the licence check fills and shows it.
    /// </summary>
    public interface ILicenseDialogForm
    {
        string ProductText { get; set; }

        string MessageText { get; set; }

        string DaysText { get; set; }

        string Text { get; set; }

        bool DaysVisible { get; set; }

        string ContinueButtonText { get; set; }

        /// <summary>
        /// Shows the dialog without blocking; <paramref name="onClose"/> runs when it closes.
        /// </summary>
        void ShowLicenseDialog(Action? onClose);
    }
}
