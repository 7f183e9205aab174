using System;

using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Class for selector text formating.
    /// </summary>
    public class CrSelectorTextHelper
    {
        /// <summary>
        /// Removes the line break.
        /// </summary>
        /// <param name="iText">The text.</param>
        public static string RemoveFormatting(string iText)
        {
            if (iText == null)
            {
                return string.Empty;
            }

            // "\r\n" and "\n\r" are replaced before the single characters, so each pair becomes
            // one space rather than two.
            return iText.Replace("\r\n", " ").Replace("\n\r", " ").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }
    }
}
