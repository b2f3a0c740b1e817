namespace Veldevik.Common.License
{
    /// <summary>
    /// The licence dialog provider of the program.
    /// </summary>
    public class LicenseDialogProvider : ILicenseDialogProvider
    {
        public static LicenseDialogProvider Instance { get; } = new LicenseDialogProvider();
    }
}
