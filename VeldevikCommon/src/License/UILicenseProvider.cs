namespace Veldevik.Common.License
{
    /// <summary>
    /// The licence provider of the programs with a user interface.
    /// </summary>
    public class UILicenseProvider
    {
    }
}
