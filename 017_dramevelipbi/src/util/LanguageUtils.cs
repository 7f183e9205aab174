using System.Runtime.CompilerServices;
using pritatix;
using pritatix.lang;
using pritatix.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
	/// <summary>
	/// Converts between two-letter language and country codes and the vendor's two-letter language
	/// keys, in both directions.
	/// </summary>
	public class LanguageUtils : global::pritatix.lang.Object
	{
		[LineNumberTable(new byte[]
		{
			2, 108, 108, 112, 102, 112, 102, 112, 102, 112,
			102, 127, 1, 102, 127, 1, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertLocaleToSAPLangInner(string sLang, string sCountry)
		{
			// Upper-casing with the English locale keeps the comparisons below independent of the
			// default locale, so "iw" and "IW" are treated alike.
			string text = String.instancehelper_toUpperCase(sLang, Locale.ENGLISH);
			string text2 = String.instancehelper_toUpperCase(sCountry, Locale.ENGLISH);
			// Legacy codes IW and IN map to HE and ID, and both Norwegian variants NB and NN
			// collapse to the single key NO.
			bool flag = String.instancehelper_equals(text, "IW");
			string result;
			if (flag)
			{
				result = "HE";
			}
			else
			{
				bool flag2 = String.instancehelper_equals(text, "NB");
				if (flag2)
				{
					result = "NO";
				}
				else
				{
					bool flag3 = String.instancehelper_equals(text, "NN");
					if (flag3)
					{
						result = "NO";
					}
					else
					{
						bool flag4 = String.instancehelper_equals(text, "IN");
						if (flag4)
						{
							result = "ID";
						}
						else
						{
							// Chinese for Taiwan or Hong Kong becomes ZF; any other ZH falls
							// through and stays ZH.
							bool flag5 = String.instancehelper_equals(text, "ZH") && String.instancehelper_equals(text2, "TW");
							if (flag5)
							{
								result = "ZF";
							}
							else
							{
								bool flag6 = String.instancehelper_equals(text, "ZH") && String.instancehelper_equals(text2, "HK");
								if (flag6)
								{
									result = "ZF";
								}
								else
								{
									// All other languages pass through unchanged in upper case,
									// and the country is ignored.
									result = text;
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
			string text;
			// With no country given, the key alone decides both language and country; with a
			// country given, only ZF is rewritten.
			bool flag = country == null;
			Locale result;
			if (flag)
			{
				country = "";
				bool flag2 = String.instancehelper_equals(sapLanguage, "HE");
				if (flag2)
				{
					// The reverse mapping yields the legacy codes iw, nb and in, so NO always
					// comes back as nb, never nn.
					text = "iw";
				}
				else
				{
					bool flag3 = String.instancehelper_equals(sapLanguage, "NO");
					if (flag3)
					{
						text = "nb";
					}
					else
					{
						bool flag4 = String.instancehelper_equals(sapLanguage, "ID");
						if (flag4)
						{
							text = "in";
						}
						else
						{
							bool flag5 = String.instancehelper_equals(sapLanguage, "ZF");
							if (flag5)
							{
								text = "zh";
								// ZF round-trips to zh_TW even if it came from zh_HK.
								country = "TW";
							}
							else
							{
								bool flag6 = String.instancehelper_equals(sapLanguage, "ZH");
								if (flag6)
								{
									text = "zh";
									country = "CN";
								}
								else
								{
									// Unmatched keys are lower-cased and get an empty country.
									text = String.instancehelper_toLowerCase(sapLanguage, Locale.ENGLISH);
								}
							}
						}
					}
				}
				Locale locale = new Locale(text, country);
				result = locale;
			}
			else
			{
				// Here the other keys are passed to Locale as given, without lower-casing or the
				// HE, NO and ID rewrites.
				bool flag7 = String.instancehelper_equals(sapLanguage, "ZF");
				if (flag7)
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
			string varLanguage = locale.getLanguage();
			string varCountry = locale.getCountry();
			return LanguageUtils.convertLocaleToSAPLangInner(varLanguage, varCountry);
		}
	}
}
