/*
 * Translates .NET-style date and time format strings into a language's own format letters, and
 * back again. Convert scans the source pattern and turns each "tt" into the subclass's AM_PM text.
 * It turns each of the letters d, M, y, H, h, m and s into the subclass's letter. ConvertBack maps
 * those letters back one character at a time and then replaces the AM_PM text with "tt". The base
 * class runs both passes, and the subclasses here supply only the target letters.
 * EaDateTimeFormatConverterFactory picks a subclass from a culture's TwoLetterISOLanguageName and
 * uses EaDateTimeFormatConverter_Default for any other language.
 */
using System;
using System.Globalization;
using System.Text;
using dramevel.ip.bi.pioneer.excel.views.grid;

namespace dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter {
    internal abstract class EaDateTimeFormatConverterBase : IEaDateTimeFormatConverter {
        /// <summary>
        /// Source letters of the .NET-style pattern: Convert reads them, ConvertBack writes them,
        /// and EaDateTimeFormatConverter_Default returns them as its own target letters.
        /// </summary>
        protected readonly char _day = 'd';
        protected readonly char _month = 'M';
        protected readonly char _year = 'y';
        protected readonly char _hour12 = 'h';
        protected readonly char _hour24 = 'H';
        protected readonly char _minute = 'm';
        protected readonly char _second = 's';
        protected readonly string _amPm = "tt";

        /// <summary>
        /// Target letters for one language; two properties may return the same letter, and then
        /// ConvertBack cannot tell them apart.
        /// </summary>
        protected abstract char Day { get; }
        protected abstract char Month { get; }
        protected abstract char Year { get; }
        protected abstract char Hour12 { get; }
        protected abstract char Hour24 { get; }
        protected abstract char Minute { get; }
        protected abstract char Second { get; }
        protected abstract string AM_PM { get; }

        public string Convert(string formatString) {
            // Null, empty or whitespace-only input is returned unchanged, so a null pattern stays
            // null instead of throwing.
            if (String.IsNullOrWhiteSpace(formatString)) { return formatString; }
            var convertedString = new StringBuilder();
            for (int i = 0; i < formatString.Length; i++) {
                char c = formatString[i];
                // "tt" is tested before the single letters so that its two 't' characters are not
                // copied one by one. A lone 't', including one at the very end where only one
                // character is left to compare, fails the ordinal match and is copied as is. The
                // index moves past only the first 't' here because the loop's own increment skips
                // the second. Example for Default: "h:mm tt" becomes "h:mm AM/PM".
                if (string.CompareOrdinal(formatString, i, _amPm, 0, _amPm.Length) == 0) { convertedString.Append(AM_PM); i += _amPm.Length - 1; continue; }
                // Letters are compared exactly, so 'M' is month and 'm' is minute, and 'H' is
                // tested before 'h'. Any other character, such as '/', '.', ':' or a space, is
                // copied unchanged. Example for GR: "dd/MM/yyyy HH:mm" becomes "ηη/μμ/εεεε ωω:λλ".
                if (c == _day) { convertedString.Append(Day); } else if (c == _month) { convertedString.Append(Month); } else if (c == _year) { convertedString.Append(Year); } else if (c == _hour24) { convertedString.Append(Hour24); } else if (c == _hour12) { convertedString.Append(Hour12); } else if (c == _minute) { convertedString.Append(Minute); } else if (c == _second) { convertedString.Append(Second); } else { convertedString.Append(c); }
            }
            // AM/PM is taken from the source string in the loop, so mapped letters never form it.
            return convertedString.ToString();
        }

        public string ConvertBack(string formatString) {
            if (string.IsNullOrWhiteSpace(formatString)) { return formatString; }
            var convertedString = new StringBuilder();
            foreach (char c in formatString) {
                // Hour12 is tested before Hour24. When both share a letter, as in GR, TR, HU and
                // Default, the letter always comes back as 'h'. Example for TR: "gg.aa.yyyy ss:dd"
                // becomes "dd.MM.yyyy hh:mm".
                if (c == Day) { convertedString.Append(_day); } else if (c == Month) { convertedString.Append(_month); } else if (c == Year) { convertedString.Append(_year); } else if (c == Hour12) { convertedString.Append(_hour12); } else if (c == Hour24) { convertedString.Append(_hour24); } else if (c == Minute) { convertedString.Append(_minute); } else if (c == Second) { convertedString.Append(_second); } else { convertedString.Append(c); }
            }
            // AM_PM is replaced only after the character pass, so its text is found only if the
            // mapping left its characters intact. That holds for "AM/PM" in these subclasses,
            // because only Default maps 'M', and it maps it to 'M' again.
            return convertedString.ToString().Replace(AM_PM, _amPm);
        }
    }

    public class EaDateTimeFormatConverterFactory {
        /// <summary>
        /// Each call returns a new converter chosen only by the language part of the culture; a
        /// de-AT culture, for example, yields "de" and so the DE converter. A null culture throws
        /// NullReferenceException.
        /// </summary>
        public static IEaDateTimeFormatConverter Create(CultureInfo cultureInfo) {
            switch (cultureInfo.TwoLetterISOLanguageName) {
                case "cs":
                case "cs - CZ": // Ceská republika - Cesky
                    return new EaDateTimeFormatConverter_CS();
                case "da":
                case "da-DK": // Denmark - Dansk
                    return new EaDateTimeFormatConverter_DA();
                case "de":
                case "de-DE": // Germany - Deutsch
                case "de-AT": // Austrian - Deutsch
                case "de-CH": // Svejits - Deutsch
                case "de-BE": // Belgium - Deutsch
                case "hsb-DE": // Germany - obersorbisch	
                case "dsb-DE": // Germany - dolnsorbisch
                case "ksh-DE": // Germany - Koelsch
                    return new EaDateTimeFormatConverter_DE();
                case "gr":
                case "el":
                case "el-GR": // Greece - Greek
                    return new EaDateTimeFormatConverter_GR();
                case "es":
                case "es-ES": // Espanol
                case "es-MX": // Espanol - Mexico 
                case "ast-ES": // Espanol - Asturias
                case "ca-ES": // Valencia
                case "ca-ES-valencia": // Valencia
                case "eu-ES": // Basque - Euskara	
                case "gl-ES": // Galego	
                    return new EaDateTimeFormatConverter_ES();
                case "hu":
                case "hu-HU": // Hungarian - Magyar 
                    return new EaDateTimeFormatConverter_HU();
                case "fr":
                case "fr-FR": // Francais
                case "fr-CH": // Suisse - Francais
                case "fr-BE": // Belgique - Francais
                case "fr-CA": // Canada - Francais
                case "co-FR": // France - Corsu
                case "br-FR": // France - Breton
                case "ia-FR": // France - interlingua
                case "oc-FR": // France - occitan
                case "ca-FR": // France - catalan
                    return new EaDateTimeFormatConverter_FR();
                case "fi":
                case "fi-FI": // Finland - Suomi
                case "sv-FI": // Finland - Suomeksi
                case "se-FI": //  Saami (Chemmela) - Finland
                case "sms-FI": // Saami (Zabmeela) - Finland
                case "smn-FI": // Saami (Urbmela) - Finland
                case "sv-AX": // Aland - Swedish
                    return new EaDateTimeFormatConverter_FI();
                case "it":
                case "it-IT": // Italiano
                case "it-CH": // Svizzera - Italiano
                case "ca-IT": // Sassari - italiano
                case "fur-IT": // Italiano - Friulano
                    return new EaDateTimeFormatConverter_IT();
                case "nl":
                case "fy-NL": // Friesland - Nederlands	
                    return new EaDateTimeFormatConverter_NL();
                case "pl":
                case "pl-PL": // Polish Poland
                    return new EaDateTimeFormatConverter_PL();
                case "nb":
                case "nb-NO": // Norwegian - Norsk	
                case "nb-SJ": // Svalbard & Jan Mayen - Bokmal	
                    return new EaDateTimeFormatConverter_NB();
                case "nn":
                case "nn-NO": // Norwegian - Norsk 	
                case "se-NO": // Saami (Nordic) - Norway
                case "sma-NO": // Saami (Southern) - Norway
                case "smj-NO": // Saami (Lule) - Norway
                    return new EaDateTimeFormatConverter_NN();
                case "pt":
                case "pt-BR": // Portuguese - Brazilian
                case "pt-PT": // Portuguese - Portugal
                    return new EaDateTimeFormatConverter_PT();
                case "ru":
                case "ba-RU":
                case "kk-KZ":
                case "os-RU":
                case "ru-KZ":
                case "ru-RU":
                case "sah-RU":
                case "tt-RU":
                    return new EaDateTimeFormatConverter_RU();
                case "sv":
                case "sv-SE": // Sweden - Swedish
                case "se-SE": // Saami (Nordic) - Sweden
                case "sma-SE": // Saami (Southern) - Sweden
                case "smj-SE": // Saami (Lule) - Sweden
                    return new EaDateTimeFormatConverter_SV();
                case "tr":
                    return new EaDateTimeFormatConverter_TR();
                // Any language not listed, such as "en", gets the Default converter. It keeps
                // every letter except 'H', which becomes 'h', and writes "AM/PM" for "tt".
                default:
                    return new EaDateTimeFormatConverter_Default();
            }
        }
    }

    /// <summary>
    /// Both hour properties return 'ω', so Convert turns "HH" and "hh" alike into "ωω".
    /// </summary>
    internal class EaDateTimeFormatConverter_GR : EaDateTimeFormatConverterBase {
        protected override char Day {
            get { return 'η'; }
        }
        protected override char Month {
            get { return 'μ'; }
        }
        protected override char Year {
            get { return 'ε'; }
        }
        protected override char Hour12 {
            get { return 'ω'; }
        }
        protected override char Hour24 {
            get { return 'ω'; }
        }
        protected override char Minute {
            get { return 'λ'; }
        }
        protected override char Second {
            get { return 'δ'; }
        }
        protected override string AM_PM {
            get { return "AM/PM"; }
        }
    }

    /// <summary>
    /// Source letters are reused with other meanings here: 'd' is written for minutes and 's' for
    /// hours. Example: "dd.MM.yyyy HH:mm" becomes "gg.aa.yyyy ss:dd".
    /// </summary>
    internal class EaDateTimeFormatConverter_TR : EaDateTimeFormatConverterBase {
        protected override char Day {
            get { return 'g'; }
        }
        protected override char Month {
            get { return 'a'; }
        }
        protected override char Year {
            get { return 'y'; }
        }
        protected override char Hour12 {
            get { return 's'; }
        }
        protected override char Hour24 {
            get { return 's'; }
        }
        protected override char Minute {
            get { return 'd'; }
        }
        protected override char Second {
            get { return 'n'; }
        }
        protected override string AM_PM {
            get { return "AM/PM"; }
        }
    }

    /// <summary>
    /// Example: "yyyy.MM.dd HH:mm:ss" becomes "éééé.hh.nn óó:pp:mm". Here 'h' stands for month and
    /// 'm' for second, so a converted string must not be read with the .NET meanings.
    /// </summary>
    internal class EaDateTimeFormatConverter_HU : EaDateTimeFormatConverterBase {
        protected override char Day {
            get { return 'n'; }
        }
        protected override char Month {
            get { return 'h'; }
        }
        protected override char Year {
            get { return 'é'; }
        }
        protected override char Hour12 {
            get { return 'ó'; }
        }
        protected override char Hour24 {
            get { return 'ó'; }
        }
        protected override char Minute {
            get { return 'p'; }
        }
        protected override char Second {
            get { return 'm'; }
        }
        protected override string AM_PM {
            get { return "AM/PM"; }
        }
    }

    internal class EaDateTimeFormatConverter_Default : EaDateTimeFormatConverterBase {
        protected override char Day {
            get { return _day; }
        }
        protected override char Month {
            get { return _month; }
        }
        protected override char Year {
            get { return _year; }
        }
        protected override char Hour12 {
            get { return _hour12; }
        }
        /// <summary>
        /// Hour24 returns the 12-hour letter, so Convert writes "HH:mm" as "hh:mm".
        /// </summary>
        protected override char Hour24 {
            get { return _hour12; }
        }
        protected override char Minute {
            get { return _minute; }
        }
        protected override char Second {
            get { return _second; }
        }
        protected override string AM_PM {
            get { return "AM/PM"; }
        }
    }
}
