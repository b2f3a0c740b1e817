namespace Veldevik.Syntax
{
    /// <summary>
    /// Text helpers shared by the syntax users.
    /// </summary>
    public static class CmnSyntaxUtils
    {
        /// <summary>
        /// A separator line for logs and output.
        /// </summary>
        public static string DynamicLine = new string('-', 60);
    }
}
