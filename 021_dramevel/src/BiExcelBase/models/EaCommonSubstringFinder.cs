/*
 * Groups strings by their shared leading characters. Each string after the first is merged into
 * the first kept entry that shares at least one leading character with it, and that entry shrinks
 * to the shared prefix. A string that shares nothing is kept as a new entry. For
 * {"abc","abd","xyz"} the result is {"ab","xyz"}.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BiExcelBase.models
{
    class EaCommonSubstringFinder
    {
        public static string[] FindSubstringsIn(string[] elements)
        {
            // A null or empty array is returned unchanged, so callers can get null back.
            if (elements == null || elements.Length == 0)
            {
                return elements;
            }
            List<string> iMutableElements = new List<string>() { elements[0] };
            for (int i = 1; i < elements.Length; i++)
            {
                var compareElement = elements[i];
                int amountElements = iMutableElements.Count;
                string tmp = string.Empty;
                for (int j = 0; j < amountElements; j++)
                {
                    tmp = CommonStartCharacters(iMutableElements[j], compareElement);
                    if (!string.IsNullOrEmpty(tmp))
                    {
                        iMutableElements[j] = tmp;
                        break;
                    }
                }
                // An empty tmp means no kept entry shares even a first character; null and empty
                // strings always end here and become entries of their own.
                if (string.IsNullOrEmpty(tmp))
                {
                    iMutableElements.Add(compareElement);
                }
            }
            return iMutableElements.ToArray();
        }

        private static string CommonStartCharacters(string iFirstElement, string iSecondElement)
        {
            string oCommon = string.Empty;
            if (iFirstElement != null && iSecondElement != null)
            {
                // Compares position by position up to the shorter length and stops at the first
                // mismatch, so "abd" against "ab" gives "ab", and a null argument gives an empty
                // string.
                int length = iFirstElement.Length < iSecondElement.Length ? iFirstElement.Length : iSecondElement.Length;
                for (int i = 0; i < length; i++)
                {
                    if (!iFirstElement[i].Equals(iSecondElement[i]))
                    {
                        break;
                    }
                    oCommon += iFirstElement[i].ToString();
                }
            }
            return oCommon;
        }
    }
}
