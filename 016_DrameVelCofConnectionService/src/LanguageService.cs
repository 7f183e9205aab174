/*
 * Maps language codes to numeric code page values from a fixed table built once in the static
 * constructor, and extracts the language part of a culture string. GetCodepage accepts a
 * two-letter code or a one-letter code, translating the latter through a second table into a
 * two-letter key before the lookup. Any input it cannot resolve gets the value stored for "EN", so
 * it never throws for unknown, null or overlong codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.ConnectionService
{
    public static class LanguageService
    {
        /// <summary>
        /// Keys are upper-case two-letter codes; several languages share a value, e.g. DE, EN and
        /// FR all map to 1100.
        /// </summary>
        private static readonly Dictionary<string, int> _codepages;
        private static readonly Dictionary<string, string> _oneByteToTwoByteCodePageMapping;//to support single byte lang codes (i.e. 'l' -> 'DE')

        static LanguageService()
        {
            _codepages = new Dictionary<string, int>();
            _oneByteToTwoByteCodePageMapping = new Dictionary<string, string>();

            // Add throws on a duplicate key, so each code may appear only once in either table;
            // every one-letter target below is also a key here.
            _codepages.Add("BG", 1504);
            _codepages.Add("CS", 1404);
            _codepages.Add("DA", 1100);
            _codepages.Add("DE", 1100);
            _codepages.Add("EL", 1704);
            _codepages.Add("EN", 1100);
            _codepages.Add("ES", 1100);
            _codepages.Add("FI", 1100);
            _codepages.Add("FR", 1100);
            _codepages.Add("HE", 1800);
            _codepages.Add("HR", 1404);
            _codepages.Add("HU", 1404);
            _codepages.Add("IT", 1100);
            _codepages.Add("JA", 8000);
            _codepages.Add("KO", 8500);
            _codepages.Add("MS", 1100);
            _codepages.Add("NL", 1100);
            _codepages.Add("NO", 1100);
            _codepages.Add("PL", 1404);
            _codepages.Add("PT", 1100);
            _codepages.Add("RO", 1404);
            _codepages.Add("RU", 1504);
            _codepages.Add("SK", 1404);
            _codepages.Add("SL", 1404);
            _codepages.Add("SV", 1100);
            _codepages.Add("TH", 8600);
            _codepages.Add("TR", 1614);
            _codepages.Add("UK", 1504);
            _codepages.Add("ZF", 8300);//zh-tw - chinese traditional
            _codepages.Add("ZH", 8400);
            _codepages.Add("Z1", 1100);
            _codepages.Add("ET", 1904);
            _codepages.Add("LT", 1904);
            _codepages.Add("LV", 1904);
            _codepages.Add("AR", 8704);
            _codepages.Add("AF", 1100);
            _codepages.Add("IS", 1100);
            _codepages.Add("CA", 1100);
            _codepages.Add("SH", 1404);
            _codepages.Add("ID", 1100);
            _codepages.Add("EU", 4103);

            //single byte to 2 byte lang information mapping - taken from cbase/ngblt.c
            _oneByteToTwoByteCodePageMapping.Add("W", "BG");
            _oneByteToTwoByteCodePageMapping.Add("C", "CS");
            _oneByteToTwoByteCodePageMapping.Add("K", "DA");
            _oneByteToTwoByteCodePageMapping.Add("D", "DE");
            _oneByteToTwoByteCodePageMapping.Add("G", "EL");
            _oneByteToTwoByteCodePageMapping.Add("E", "EN");
            _oneByteToTwoByteCodePageMapping.Add("S", "ES");
            _oneByteToTwoByteCodePageMapping.Add("U", "FI");
            _oneByteToTwoByteCodePageMapping.Add("F", "FR");
            _oneByteToTwoByteCodePageMapping.Add("B", "HE");
            _oneByteToTwoByteCodePageMapping.Add("6", "HR");
            _oneByteToTwoByteCodePageMapping.Add("H", "HU");
            _oneByteToTwoByteCodePageMapping.Add("I", "IT");
            _oneByteToTwoByteCodePageMapping.Add("J", "JA");
            _oneByteToTwoByteCodePageMapping.Add("3", "KO");
            _oneByteToTwoByteCodePageMapping.Add("7", "MS");
            _oneByteToTwoByteCodePageMapping.Add("N", "NL");
            _oneByteToTwoByteCodePageMapping.Add("O", "NO");
            _oneByteToTwoByteCodePageMapping.Add("L", "PL");
            _oneByteToTwoByteCodePageMapping.Add("P", "PT");
            _oneByteToTwoByteCodePageMapping.Add("4", "RO");
            _oneByteToTwoByteCodePageMapping.Add("R", "RU");
            _oneByteToTwoByteCodePageMapping.Add("Q", "SK");
            _oneByteToTwoByteCodePageMapping.Add("5", "SL");
            _oneByteToTwoByteCodePageMapping.Add("V", "SV");
            _oneByteToTwoByteCodePageMapping.Add("2", "TH");
            _oneByteToTwoByteCodePageMapping.Add("T", "TR");
            _oneByteToTwoByteCodePageMapping.Add("8", "UK");
            _oneByteToTwoByteCodePageMapping.Add("M", "ZF");
            _oneByteToTwoByteCodePageMapping.Add("1", "ZH");
            _oneByteToTwoByteCodePageMapping.Add("Z", "Z1");
            _oneByteToTwoByteCodePageMapping.Add("9", "ET");
            _oneByteToTwoByteCodePageMapping.Add("X", "LT");
            _oneByteToTwoByteCodePageMapping.Add("Y", "LV");
            _oneByteToTwoByteCodePageMapping.Add("A", "AR");
            _oneByteToTwoByteCodePageMapping.Add("a", "AF");
            _oneByteToTwoByteCodePageMapping.Add("b", "IS");
            _oneByteToTwoByteCodePageMapping.Add("c", "CA");
            _oneByteToTwoByteCodePageMapping.Add("d", "SH");
            _oneByteToTwoByteCodePageMapping.Add("i", "ID");
        }

        /// <summary>
        /// Worked cases: "ja" is upper-cased to "JA" and gives 8000; "D" maps to "DE" and gives
        /// 1100; "english" is longer than two characters and gives the EN value 1100.
        /// </summary>
        public static int GetCodepage(string language)
        {
            if (string.IsNullOrEmpty(language) || language.Length > 2)
            {
                return _codepages["EN"];
            }

            string langCode = "";

            // One-letter codes are looked up as given, without upper-casing, because lower and
            // upper case letters are distinct keys: "A" maps to AR (8704) while "a" maps to AF
            // (1100).
            if (language.Length == 1)
            {
                if (_oneByteToTwoByteCodePageMapping.ContainsKey(language))
                {
                    langCode = _oneByteToTwoByteCodePageMapping[language];
                }
                else
                {
                    return _codepages["EN"];
                }
            }
            else
            {
                // Two-letter input is upper-cased so "de" and "De" both match the DE key; an
                // unknown pair such as "XX" falls through to the EN value.
                langCode = language.ToUpper();
            }

            if (_codepages.ContainsKey(langCode))
            {
                return _codepages[langCode];
            }
            else
            {
                return _codepages["EN"];
            }
        }

        //Gets the language from a given Java Style (ISO 639) (e.g. en_US)
        public static string GetLanguage(this string culture)
        {
            // Splits at the first '-' or '_' only and keeps the part before it, trimmed: "en_US"
            // gives "en", "de-DE" gives "de", and a string without a separator comes back trimmed.
            // Null yields an empty string, and case is left unchanged.
            return culture?.Split(new[] { '-', '_' }, 2).FirstOrDefault()?.Trim() ?? string.Empty;
        }
    }
}
