namespace Veldevik.Syntax
{
    /// <summary>
    /// Why a parser is given its text (<see cref="ISyntaxParser.Prepare"/>).
    /// </summary>
    public enum PrepareReason
    {
        Default,
        CreateOrLoad,
        Text,
    }
}
