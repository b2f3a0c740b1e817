namespace Veldevik.Syntax.Parsers.TextMate
{
	/// <include file='doc.xml' path='doc/Syntax/SupportedParsers/Parser[@name="ThemeName"]/Item[@name="ThemeName"]/*' />
	public enum ThemeName
	{
		/// <summary>
		/// Abbys theme.
		/// </summary>
		Abbys = 0,

		/// <summary>
		/// Dark theme.
		/// </summary>
		Dark,

		/// <summary>
		/// Dark_plus theme.
		/// </summary>
		DarkPlus,

		/// <summary>
		/// Dimmed_monokai theme.
		/// </summary>
		DimmedMonokai,

		/// <summary>
		/// Kimbie_dark theme.
		/// </summary>
		KimbieDark,

		/// <summary>
		/// Light theme.
		/// </summary>
		Light,

		/// <summary>
		/// Light_plus theme.
		/// </summary>
		LightPlus,

		/// <summary>
		/// Monokai theme.
		/// </summary>
		Monokai,

		/// <summary>
		/// Quiet_light theme.
		/// </summary>
		QuietLight,

		/// <summary>
		/// Red theme.
		/// </summary>
		Red,

		/// <summary>
		/// Solarized_dark theme.
		/// </summary>
		SolarizedDark,

		/// <summary>
		/// Solarized_light theme.
		/// </summary>
		SolarizedLight,

		/// <summary>
		/// Tomorrow-night-blue theme.
		/// </summary>
		TomorrowNightBlue,

		/// <summary>
		/// Hc_light theme.
		/// </summary>
		HighContrastLight,

		/// <summary>
		/// High contrast dark theme.
		/// </summary>
		HighContrastDark,

		/// <summary>
		/// Custom theme.
		/// </summary>
		Custom
	}
}
