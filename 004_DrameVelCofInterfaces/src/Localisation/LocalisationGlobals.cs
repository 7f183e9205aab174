/*
 * Shared language handling: two-letter language codes, static slots for the current locale and the
 * localized-text service, and a nested Converter that turns codes, culture strings and numeric
 * language ids into CultureInfo objects or codes. The code constants link the converters:
 * GetLanguageFromLanguageId returns them and GetCultureInfoFromLanguage accepts them, so an id can
 * be chained to a culture. For example, 2052 gives ZH, which gives zh-Hans. English is the
 * fallback wherever an input is empty or unknown. The text service is created on demand only in
 * the designer; at run time it stays null until a host assigns it.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DrameVel.Cof.Interfaces.Localisation
{
    public class LocalisationGlobals
    {
        /// <summary>
        /// Handlers get no arguments, so the new language is not passed along with the
        /// notification.
        /// </summary>
        public delegate void SapUiLanguageChangedEventHandler();

        /// <summary>
        /// Upper-case two-letter codes. GetCultureInfoFromLanguage upper-cases its input before
        /// comparing and passes every code except ZH and ZF straight to CultureInfo.GetCultureInfo.
        /// A new constant therefore works there only if it is also a culture name .NET resolves;
        /// otherwise it falls back to English.
        /// </summary>
        public const string LANGUAGE_ARABIC = "AR";
        public const string LANGUAGE_CZECH = "CS";
        public const string LANGUAGE_DANISH = "DA";
        public const string LANGUAGE_GERMAN = "DE";
        public const string LANGUAGE_ENGLISH = "EN";
        public const string LANGUAGE_SPANISH = "ES";
        public const string LANGUAGE_FINNISH = "FI";
        public const string LANGUAGE_FRENCH = "FR";
        public const string LANGUAGE_HEBREW = "HE";
        public const string LANGUAGE_HUNGARIAN = "HU";
        public const string LANGUAGE_ITALIAN = "IT";
        public const string LANGUAGE_JAPANESE = "JA";
        public const string LANGUAGE_KOREAN = "KO";
        public const string LANGUAGE_DUTCH = "NL";
        public const string LANGUAGE_NORWEGIAN = "NO";
        public const string LANGUAGE_POLISH = "PL";
        public const string LANGUAGE_PORTUGUESE = "PT";
        public const string LANGUAGE_RUSSIAN = "RU";
        public const string LANGUAGE_SLOVAK = "SK";
        public const string LANGUAGE_SWEDISH = "SV";
        public const string LANGUAGE_THAI = "TH";
        public const string LANGUAGE_TURKISH = "TR";
        public const string LANGUAGE_TRADITIONAL_CHINESE = "ZF";
        public const string LANGUAGE_SIMPLIFIED_CHINESE = "ZH";
        public const string LANGUAGE_Ukrainian = "UK";
        public const string LANGUAGE_Estonian = "ET";

        /// <summary>
        /// Used both as the optional default of GetLanguageFromLanguageId and to build
        /// Converter.DefaultCultureInfo, so changing it moves both fallbacks.
        /// </summary>
        private const string DefaultLanguage = LANGUAGE_ENGLISH;
        

        public static ILocale Locale { get; set; }

        private static ILocalizedTextsService _cofTexts;
        /// <summary>
        /// Lazy only in the designer: when no service was assigned and LicenseManager reports
        /// design-time use, the getter creates and keeps a DesignXmlTranslationServiceAdapter. At
        /// run time it returns whatever was set, possibly null. CofActivationState reads it from
        /// static initializers, so the host must assign it before that type is first used.
        /// </summary>
        public static ILocalizedTextsService CofTexts
        {
            get
            {
                if (_cofTexts == null)
                {
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    {
                        _cofTexts = new DesignXmlTranslationServiceAdapter();
                    }
                }
                return _cofTexts;
            }
            set
            {
                // Assigning null clears the slot; in the designer the next read creates a fresh
                // adapter.
                _cofTexts = value;
            }
        }

        /// <summary>
        /// Stateless helpers; the only stored value is DefaultCultureInfo, built once when the
        /// class is initialised.
        /// </summary>
        public class Converter
        {
            /// <summary>
            /// On success it returns true with the resolved culture. Otherwise it returns false and
            /// cultureInfo stays null, because any exception from the lookup is caught.
            /// </summary>
            public static bool TryGetCultureInfoFromCultureString(string cultureString, out CultureInfo cultureInfo)
            {
                cultureInfo = null;
                try
                {
                    // Null, blank and one-character strings are rejected before any lookup is
                    // tried.
                    if (string.IsNullOrWhiteSpace(cultureString) || cultureString.Length < 2)
                    {
                        return false;
                    }
                    // Underscore-separated names such as zh_CN become zh-CN, the hyphenated form
                    // CultureInfo expects.
                    string culture = cultureString.Replace('_', '-'); // simplified chinese & traditional chinese
                    

                    // GetCultureInfo returns a cached read-only instance, and a neutral name such
                    // as de stays neutral instead of being widened to a specific culture.
                    cultureInfo = CultureInfo.GetCultureInfo(culture); // we dont want to use CreateSpecificCulture
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Maps one of the two-letter codes to a culture. It falls back to English for null,
            /// empty or names that raise CultureNotFoundException; other exceptions are not caught.
            /// </summary>
            public static CultureInfo GetCultureInfoFromLanguage(string language)
            {
                if (string.IsNullOrEmpty(language))
                {
                    return DefaultCultureInfo;
                }

                // Matching is case-insensitive: zf becomes ZF and hits the traditional Chinese
                // case.
                language = language.ToUpperInvariant();

                switch (language)
                {
                    // The two Chinese codes map to the script cultures zh-Hans and zh-Hant instead
                    // of being looked up by the code itself.
                    case LANGUAGE_SIMPLIFIED_CHINESE:
                        return CultureInfo.GetCultureInfo("zh-Hans");
                    case LANGUAGE_TRADITIONAL_CHINESE:
                        return CultureInfo.GetCultureInfo("zh-Hant");
                    default:
                        {
                            try
                            {
                                // For example, DE resolves to the neutral German culture. A code
                                // that .NET rejects with CultureNotFoundException lands in the
                                // catch below.
                                return CultureInfo.GetCultureInfo(language);
                            }
                            catch (CultureNotFoundException)
                            {
                                return DefaultCultureInfo;
                            }
                        }
                }
            }

            /// <summary>
            /// Declared after the methods, but it is the class's only static field, so it is
            /// initialised before any Converter method can read it.
            /// </summary>
            private static readonly CultureInfo DefaultCultureInfo = CultureInfo.GetCultureInfo(LocalisationGlobals.DefaultLanguage);

            /// <summary>
            /// Reduces a numeric locale id to a language code by listing each id per language; for
            /// example, 3084 yields FR and 2070 yields PT. An id not in the list returns
            /// defaultToReturn, which is EN unless the caller passes another value, such as null to
            /// detect unknown ids.
            /// </summary>
            public static string GetLanguageFromLanguageId(int languageId, string defaultToReturn = DefaultLanguage)
            {
                //ignores the country, as there is increasing amount of countries, when new  backend connector is out, update the list
                switch (languageId)
                {
                    case 1033: //en-US
                    case 2057: //en-GB
                    case 3081: //en-AU
                    case 4105: //en-CA
                    case 5129: //en-NZ
                    case 6153: //en-IE
                    case 7177: //en-ZA
                    case 8201: //en-JM
                    case 9225: //En-caribbean
                    case 10249: //en-BZ
                    case 11273: //en-TT
                    case 12297: //en-ZW
                    case 13321: //en-PH
                    case 14345: //en-ID
                    case 15369: //en-HK
                    case 16393: //en-IN
                    case 17417: //en-MY
                    case 18441: //en-SG
                        return LANGUAGE_ENGLISH;
                    case 1031: //de-DE
                    case 2055: //de-CH
                    case 3079: //de-AT
                    case 4103: //de-LU
                    case 5127: //de-LI
                        return LANGUAGE_GERMAN;
                    case 1036: //fr-FR
                    case 2060: //fr-BE
                    case 3084: //fr-CA
                    case 4108: //fr-CH
                    case 5132: //fr-LU
                    case 6156: //fr-MC
                    case 7180: //fr-029 CG
                    case 8204: //fr-RE
                    case 9228: //fr-CD
                    case 10252: //fr-SN
                    case 11276: //fr-CM
                    case 12300: //fr-CI
                    case 13324: //fr-ML
                    case 14348: //fr-MA
                    case 15372: //fr-HT
                    case 58380: // fr-NC New Caldonian
                        return LANGUAGE_FRENCH;
                    case 1041: //ja-JP
                        return LANGUAGE_JAPANESE;
                    case 1034: //es-ES
                    case 2058: //es-MX
                    case 3082: //es-es
                    case 4106: //es-GT
                    case 5130: //es-CR
                    case 6154: //es-PA
                    case 7178: //es-DO
                    case 8202: //es-ve
                    case 9226: //es-co
                    case 10250: //es-pe
                    case 11274: //es-ar
                    case 12298: //es-ec
                    case 13322: //es-cl
                    case 14346: //es-uy
                    case 15370: //s-pr
                    case 16394: //es-bo
                    case 17418: //es-sv
                    case 18442: //es-hn
                    case 19466: //es-ni
                    case 20490: //es-py
                    case 21514: //es-us"
                    case 58378: //es-CU
                        return LANGUAGE_SPANISH;
                    case 2052: //zh-cn
                    case 4100: //zh-sg
                        return LANGUAGE_SIMPLIFIED_CHINESE;
                    case 1040: //it-IT
                    case 2064: //it-CH
                        return LANGUAGE_ITALIAN;
                    case 1049://ru-RU
                    case 2073: //ru
                        return LANGUAGE_RUSSIAN;
                    case 1043: //nl-NL
                    case 2067: //nl_BE
                        return LANGUAGE_DUTCH;
                    case 1042: //ko
                        return LANGUAGE_KOREAN;
                    case 1028: //zh-TW
                    case 3076: //zh-HK
                    case 5124: //zh-mo
                        return LANGUAGE_TRADITIONAL_CHINESE;
                    case 1046://pt-BR
                    case 2070: //pt-pt
                        return LANGUAGE_PORTUGUESE;
                    case 1053: //sv-se
                        return LANGUAGE_SWEDISH;
                    case 1045: //pl-PL
                        return LANGUAGE_POLISH;
                    case 1030: //da-dk
                        return LANGUAGE_DANISH;
                    case 1044://nb-no
                    case 2068: //nn-no
                        return LANGUAGE_NORWEGIAN;
                    case 1035: //fi-fi
                        return LANGUAGE_FINNISH;
                    case 1054: //th-th
                        return LANGUAGE_THAI;
                    case 1029: //cs-cz
                        return LANGUAGE_CZECH;
                    case 1038: //hu-hu
                        return LANGUAGE_HUNGARIAN;
                    case 1051: //sk-sk
                        return LANGUAGE_SLOVAK;
                    case 1055: //tr-tr
                        return LANGUAGE_TURKISH;
                    case 1061: //et-ee
                        return LANGUAGE_Estonian;
                    case 1058: //uk-ua
                        return LANGUAGE_Ukrainian;
                    case 1025: //ar-sa
                    case 2049: //ar-iq
                    case 3073: //ar-eg
                    case 5121: //ar-dz
                    case 6145: //ar-ma
                    case 7169: //ar-tn
                    case 8193: //ar-om
                    case 9217: //ar-ye
                    case 10241: //ar-sy
                    case 11265: //ar-jo
                    case 12289: //ar-lb
                    case 13313: //ar-kw
                    case 14337: //ar-ae
                    case 15361: //ar-bh
                    case 16385: //ar-qa
                        return LANGUAGE_ARABIC; //ar
                    case 1037: //he-il
                        return LANGUAGE_HEBREW;
                    // Ids not listed above, including zero and negative values, end up here.
                    default:
                        return defaultToReturn;
                }
            }
        }
    }
}
