/*
 * Splits pasted text into non-blank elements, trimmed by default.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    public static class CrPasteDataParser
    {
        /// <summary>
        /// Tries the separators in order and keeps the first split that yields more than one piece,
        /// or else the split from the last separator tried. Example: "a;b" with tab and then
        /// semicolon gives one piece for tab, then a and b for semicolon. Null text gives no
        /// elements, no separators give the whole text unchanged, and blank pieces are dropped.
        /// </summary>
        public static string[] ParseText(string textToSplitIntoElements, string[] separators, bool trimElements = true)
        {
            if (textToSplitIntoElements == null) return new string[] { };

            if (separators == null || separators.Length == 0)
            {
                return new string[] { textToSplitIntoElements };
            }

            string[] elements = null;
            foreach (var separator in separators)
            {
                elements = textToSplitIntoElements.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                if (elements.Length > 1)
                {
                    break;
                }
            }

            var splitList = new List<string>();
            foreach (var element in elements)
            {
                if (!string.IsNullOrWhiteSpace(element))
                {
                    string processedElement = trimElements ? element.Trim() : element;
                    splitList.Add(processedElement);
                }
            }

            return splitList.ToArray();
        }
    }
}
