/*
 * Holds a language, country and variant and maps the first two to a .NET culture when built,
 * falling back to the invariant culture. The default locale is built from the current culture on
 * first use and cached. The listing methods walk the cultures the runtime knows.
 */
using System;
using System.Globalization;
using System.Linq;

namespace java.util
{
    /// <summary>
    /// A language, country and variant; the culture of the same name does the formatting.
    /// </summary>
    [Serializable]
    public sealed class Locale : java.lang.Object, java.lang.Cloneable.__Interface, java.io.Serializable
    {
        public static readonly Locale ENGLISH = new Locale("en", "");
        public static readonly Locale US = new Locale("en", "US");

        /// <summary>
        /// Filled on the first getDefault call and reused after, so later changes to the current
        /// culture are not seen.
        /// </summary>
        private static Locale defaultLocale;

        private readonly string language;
        private readonly string country;
        private readonly string variant;
        /// <summary>
        /// Never null, since ToCulture falls back to the invariant culture.
        /// </summary>
        internal readonly CultureInfo mCultureInfo;

        public Locale(string language) : this(language, "", "") { }

        public Locale(string language, string country) : this(language, country, "") { }

        public Locale(string language, string country, string variant)
        {
            if (language == null || country == null || variant == null) throw new java.lang.NullPointerException();
            // Case is normalised, so new Locale("EN", "us") equals new Locale("en", "US"); the
            // variant keeps its case.
            this.language = language.ToLowerInvariant();
            this.country = country.ToUpperInvariant();
            this.variant = variant;
            mCultureInfo = ToCulture(this.language, this.country);
        }

        private static CultureInfo ToCulture(string language, string country)
        {
            try
            {
                // An empty language gives the invariant culture; otherwise "en" and "US" look up
                // "en-US", and an unknown name is caught and gives the invariant culture too.
                return language.Length == 0 ? CultureInfo.InvariantCulture
                    : CultureInfo.GetCultureInfo(country.Length == 0 ? language : language + "-" + country);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        /// <summary>The culture of the locale; a specific one when asked, for formatting.</summary>
        public CultureInfo ToCultureInfo(bool specific)
            => specific && mCultureInfo.IsNeutralCulture ? CultureInfo.CreateSpecificCulture(mCultureInfo.Name) : mCultureInfo;

        public string getLanguage() => language;

        public string getCountry() => country;

        public string getVariant() => variant;

        public string getDisplayName() => mCultureInfo.DisplayName;

        /// <summary>language_COUNTRY_variant, leaving out empty parts at the end.</summary>
        public override string ToString()
        {
            if (country.Length == 0 && variant.Length == 0) return language;
            // An empty country with a variant keeps both underscores, giving "en__x"; "en" with
            // "US" gives "en_US".
            return language + "_" + country + (variant.Length == 0 ? "" : "_" + variant);
        }

        public override bool Equals(object obj) => obj is Locale l && l.language == language && l.country == country && l.variant == variant;

        /// <summary>
        /// Equal locales give the same string, so the hash agrees with Equals.
        /// </summary>
        public override int GetHashCode() => ToString().GetHashCode();

        public static Locale getDefault()
        {
            if (defaultLocale == null)
            {
                // The first and last parts of the culture name become language and country, so
                // "zh-Hans-CN" gives zh and CN and "en" gives no country.
                string[] parts = CultureInfo.CurrentCulture.Name.Split('-');
                defaultLocale = new Locale(parts[0], parts.Length > 1 ? parts[parts.Length - 1] : "");
            }
            return defaultLocale;
        }

        /// <summary>The two-letter ISO 639 language codes.</summary>
        public static string[] getISOLanguages()
            => CultureInfo.GetCultures(CultureTypes.NeutralCultures).Select(c => c.TwoLetterISOLanguageName).Where(n => n.Length == 2).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray();

        /// <summary>The two-letter ISO 3166 country codes.</summary>
        public static string[] getISOCountries()
            => CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(c => { try { return new RegionInfo(c.Name).TwoLetterISORegionName; } catch (ArgumentException) { return ""; } })
                .Where(n => n.Length == 2 && char.IsLetter(n[0])).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray();

        public static Locale[] getAvailableLocales()
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            Locale[] locales = new Locale[cultures.Length];
            for (int i = 0; i < cultures.Length; i++)
            {
                string[] parts = cultures[i].Name.Split('-');
                // A name with a single part gives that part as both language and country.
                locales[i] = new Locale(parts[0], parts[parts.Length - 1]);
            }
            return locales;
        }
    }
}
