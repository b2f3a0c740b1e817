namespace Veldevik.Syntax.Parsers.TextMate
{
	/// <include file='doc.xml' path='doc/Syntax/SupportedParsers/Parser[@name="TextMateLanguage"]/Item[@name="TextMateLanguage"]/*' />
	public enum TextMateLanguage
	{
		/// <include file='doc.xml' path='doc/Syntax/SupportedParsers/Parser[@name="TextMateLanguage"]/Item[@name="Custom"]/*' />
		Custom = 0,

		/// <summary>
		/// AsciiDoc
		/// </summary>
		Adoc,

		/// <summary>
		/// Bat
		/// </summary>
		Bat,

		/// <summary>
		/// Clojure
		/// </summary>
		Clj,

		/// <summary>
		/// CoffeeScript
		/// </summary>
		Coffee,

		/// <summary>
		/// C
		/// </summary>
		C,

		/// <summary>
		/// C++
		/// </summary>
		Cpp,

		/// <summary>
		/// CUDA
		/// </summary>
		Cu,

		/// <summary>
		/// C#
		/// </summary>
		Cs,

		/// <summary>
		/// C# Razor
		/// </summary>
		Cshtml,

		/// <summary>
		/// Css
		/// </summary>
		Css,

		/// <summary>
		/// Dart
		/// </summary>
		Dart,

		/// <summary>
		/// Dockerfile
		/// </summary>
		Dockerfile,

		/// <summary>
		/// F#/fsharp
		/// </summary>
		Fs,

		/// <summary>
		/// Gitignore
		/// </summary>
		Gitignore,

		/// <summary>
		/// Go
		/// </summary>
		Go,

		/// <summary>
		/// Groovy
		/// </summary>
		Groovy,

		/// <summary>
		/// Handlebars
		/// </summary>
		Handlebars,

		/// <summary>
		/// HLSL
		/// </summary>
		Hlsl,

		/// <summary>
		/// Html
		/// </summary>
		Html,

		/// <summary>
		/// Ini
		/// </summary>
		Ini,

		/// <summary>
		/// Java
		/// </summary>
		Java,

		/// <summary>
		/// Javascript JSX
		/// </summary>
		Jsx,

		/// <summary>
		/// Javascript
		/// </summary>
		Js,

		/// <summary>
		/// Json
		/// </summary>
		Json,

		/// <summary>
		/// Json with comments
		/// </summary>
		Jsonc,

		/// <summary>
		/// Julia
		/// </summary>
		Jl,

		/// <summary>
		/// Less css
		/// </summary>
		Less,

		/// <summary>
		/// Lua
		/// </summary>
		Lua,

		/// <summary>
		/// Makefile
		/// </summary>
		Mak,

		/// <summary>
		/// Markdown
		/// </summary>
		Md,

		/// <summary>
		/// Objective C
		/// </summary>
		M,

		/// <summary>
		/// Objective C++
		/// </summary>
		Mm,

		/// <summary>
		/// Pascal
		/// </summary>
		Pas,

		/// <summary>
		/// Perl
		/// </summary>
		Pl,

		/// <summary>
		/// Perl6
		/// </summary>
		P6,

		/// <summary>
		/// Php
		/// </summary>
		Php,

		/// <summary>
		/// Properties
		/// </summary>
		Properties,

		/// <summary>
		/// Powershell
		/// </summary>
		Ps1,

		/// <summary>
		/// Jade
		/// </summary>
		Pug,

		/// <summary>
		/// Python
		/// </summary>
		Py,

		/// <summary>
		/// R
		/// </summary>
		R,

		/// <summary>
		/// Ruby
		/// </summary>
		Rb,

		/// <summary>
		/// Rust
		/// </summary>
		Rs,

		/// <summary>
		/// SCSS
		/// </summary>
		Scss,

		/// <summary>
		/// ShaderLab
		/// </summary>
		Shader,

		/// <summary>
		/// Shell
		/// </summary>
		Sh,

		/// <summary>
		/// Sql
		/// </summary>
		Sql,

		/// <summary>
		/// Swift
		/// </summary>
		Swift,

		/// <summary>
		/// LaTeX
		/// </summary>
		Tex,

		/// <summary>
		/// Typescript
		/// </summary>
		Ts,

		/// <summary>
		/// Visual Basic
		/// </summary>
		Vb,

		/// <summary>
		/// XML
		/// </summary>
		Xml,

		/// <summary>
		/// XSL
		/// </summary>

		Xsl,

		/// <summary>
		/// YAML
		/// </summary>
		Yml,
	}
}
