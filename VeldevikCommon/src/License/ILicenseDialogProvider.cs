namespace Veldevik.Common.License
{
    /// <summary>
    /// Provides the licence dialog.
    /// </summary>
    public interface ILicenseDialogProvider
    {
    }
}
