namespace Veldevik.Syntax
{
    public enum SyntaxErrorType
    {
        /// <summary>
        /// The default value, so an error given no type is an error.
        /// </summary>
        Error,
        Warning,
    }
}
