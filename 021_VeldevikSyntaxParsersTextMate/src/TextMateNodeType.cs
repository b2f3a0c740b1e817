namespace Veldevik.Syntax.Parsers.TextMate
{
	/// <include file='doc.xml' path='doc/Syntax/SupportedParsers/Parser[@name="TextMateNodeType"]/Item[@name="TextMateNodeType"]/*' />
	public enum TextMateNodeType
	{
		/// <summary>
		/// Unit.
		/// </summary>
		Unit = 0,

		/// <summary>
		/// Folding.
		/// </summary>
		Folding,

		/// <summary>
		/// Indent.
		/// </summary>
		Indent
	}
}
