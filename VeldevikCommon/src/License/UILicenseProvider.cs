namespace Veldevik.Common.License
{
    /// <summary>
    /// The licence provider of the programs with a user interface, which show the licence dialog.
    /// </summary>
    public class UILicenseProvider : ILicenseDialogProvider
    {
    }
}
