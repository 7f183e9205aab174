/*
 * Exposes system font facts such as the active code page, the default font family and EUDC fonts,
 * plus per-family EUDC lookups for WPF.
 */
namespace DrameVel.Cof.Interfaces.Utils
{
	public interface IFontHelper
	{
		uint ActiveCodePage
		{
			get;
		}

		string SystemDefaultFontFamilyName
		{
			get;
		}

		string SystemDefaultEudcFont
		{
			get;
		}

		string EudcFontOfDefaultFontFamily
		{
			get;
		}

		bool EudcFontsAvailable
		{
			get;
		}

		string GetEudcFontOfFontFamily(string fontFamilyName);

		string GetFontFamilySupplementedWithEudcFontStringForWpf(string fontFamilyName);
	}
}
