namespace Veldevik.Common.TypeScript.Types
{
    /// <summary>
    /// TypeScript's diagnostic categories, with its values.
    /// </summary>
    public enum DiagnosticCategory
    {
        Warning = 0,
        Error = 1,
        Suggestion = 2,
        Message = 3,
    }
}
