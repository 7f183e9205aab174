/*
 * Converts between Java Locale values and uppercase language codes. Going from Locale to code,
 * both parts are uppercased and a few language codes are remapped. The reverse direction undoes
 * those mappings only when country is null; with any non-null country, only ZF is special-cased.
 * The Locale overload splits the locale into language and country and calls the string overload.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
	public class LanguageUtils : global::java.lang.Object
	{
		[LineNumberTable(new byte[]
		{
			2, 108, 108, 112, 102, 112, 102, 112, 102, 112,
			102, 127, 1, 102, 127, 1, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertLocaleToSAPLangInner(string sLang, string sCountry)
		{
			// Locale.ENGLISH makes the uppercasing independent of the default locale, whose casing
			// rules can differ, for example in Turkish.
			string language = String.instancehelper_toUpperCase(sLang, Locale.ENGLISH);
			string country = String.instancehelper_toUpperCase(sCountry, Locale.ENGLISH);
			bool isIW = String.instancehelper_equals(language, "IW");
			string result;
			if (isIW)
			{
				result = "HE";
			}
			else
			{
				bool isNB = String.instancehelper_equals(language, "NB");
				if (isNB)
				{
					result = "NO";
				}
				else
				{
					bool isNN = String.instancehelper_equals(language, "NN");
					if (isNN)
					{
						result = "NO";
					}
					else
					{
						bool isIN = String.instancehelper_equals(language, "IN");
						if (isIN)
						{
							result = "ID";
						}
						else
						{
							// Both zh_TW and zh_HK give ZF; any other country, such as zh_CN,
							// falls through and returns "ZH".
							bool isTaiwan = String.instancehelper_equals(language, "ZH") && String.instancehelper_equals(country, "TW");
							if (isTaiwan)
							{
								result = "ZF";
							}
							else
							{
								bool isHongKong = String.instancehelper_equals(language, "ZH") && String.instancehelper_equals(country, "HK");
								if (isHongKong)
								{
									result = "ZF";
								}
								else
								{
									// Any other language is returned uppercased with the country
									// ignored, so ("de","AT") gives "DE".
									result = language;
								}
							}
						}
					}
				}
			}
			return result;
		}

		[LineNumberTable(5)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LanguageUtils()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 155, 166, 102, 103, 112, 102, 117, 102, 117,
			102, 117, 102, 103, 117, 102, 103, 101, 140, 104,
			162, 112, 103, 167, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Locale convertSAPLangToLocale(string sapLanguage, string country)
		{
			string language;
			// Only a null country takes the mapping branch. An empty string goes to the else
			// branch, which passes sapLanguage through without lowercasing or remapping it.
			bool noCountry = country == null;
			Locale result;
			if (noCountry)
			{
				country = "";
				bool isHE = String.instancehelper_equals(sapLanguage, "HE");
				if (isHE)
				{
					language = "iw";
				}
				else
				{
					bool isNO = String.instancehelper_equals(sapLanguage, "NO");
					if (isNO)
					{
						// Both NB and NN were mapped to NO, so an nn locale comes back as nb.
						language = "nb";
					}
					else
					{
						bool isID = String.instancehelper_equals(sapLanguage, "ID");
						if (isID)
						{
							language = "in";
						}
						else
						{
							bool isZF = String.instancehelper_equals(sapLanguage, "ZF");
							if (isZF)
							{
								// ZF always becomes zh_TW, so zh_HK → ZF → zh_TW does not return
								// to HK.
								language = "zh";
								country = "TW";
							}
							else
							{
								bool isZH = String.instancehelper_equals(sapLanguage, "ZH");
								if (isZH)
								{
									language = "zh";
									country = "CN";
								}
								else
								{
									// Unmapped codes are lowercased and keep an empty country; for
									// example, "DE" gives Locale("de","").
									language = String.instancehelper_toLowerCase(sapLanguage, Locale.ENGLISH);
								}
							}
						}
					}
				}
				Locale locale = new Locale(language, country);
				result = locale;
			}
			else
			{
				// With an explicit country, ZF becomes zh and its country is replaced by TW,
				// whatever country was passed in.
				bool isZF = String.instancehelper_equals(sapLanguage, "ZF");
				if (isZF)
				{
					country = "TW";
					sapLanguage = "zh";
				}
				Locale locale = new Locale(sapLanguage, country);
				result = locale;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			26, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertLocaleToSAPLangInner(Locale locale)
		{
			// Locale.getCountry returns an empty string when no country is set, so the string
			// overload receives "" rather than null.
			string varLanguage = locale.getLanguage();
			string varCountry = locale.getCountry();
			return LanguageUtils.convertLocaleToSAPLangInner(varLanguage, varCountry);
		}
	}
}
