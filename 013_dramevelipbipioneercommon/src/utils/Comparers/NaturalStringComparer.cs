/*
 * Compares strings naturally by removing spaces, splitting the rest into alternating text and
 * digit parts, and comparing the parts pairwise, numbers by value. The split results are cached
 * per input string in a dictionary that lives until Dispose, after which Compare cannot be used
 * because the cache is gone.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.common.utils.Comparers
{
    /// <summary>
    /// Provides a comparer for natural sorting algorithm. 
    /// </summary>
    public class NaturalStringComparer : Comparer<string>, IDisposable
    {
        private Dictionary<string, string[]> _dict;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NaturalStringComparer()
        {
            _dict = new Dictionary<string, string[]>();
        }

        /// <inheritdoc />
        public override int Compare(string first, string second)
        {
            if(null == first && null != second)
                return -1;

            if(null != first && null == second)
                return 1;

            if(null == first && null == second)
                return 0;

            if(first == second)
                return 0;

            string[] x, y;

            if(!_dict.TryGetValue(first, out x))
            {
                // Removing spaces makes strings that differ only in spaces compare equal; the
                // capturing group keeps the digit runs, so "ab12cd3" splits into "ab", "12", "cd",
                // "3" and a trailing empty part.
                x = Regex.Split(first.Replace(" ", ""), "([0-9]+)");
                _dict.Add(first, x);
            }

            if(!_dict.TryGetValue(second, out y))
            {
                y = Regex.Split(second.Replace(" ", ""), "([0-9]+)");
                _dict.Add(second, y);
            }

            int lenX = x.Length;
            int lenY = y.Length;
            int len = Math.Min(lenX, lenY);

            // The first differing part decides; if all shared parts match, the string with more
            // parts sorts last.
            for(int i = 0; i < len; i++)
            {
                if(x[i] != y[i])
                {
                    return PartCompare(x[i], y[i]);
                }
            }

            if(y.Length > x.Length)
                return -1;

            if(x.Length > y.Length)
                return 1;

            return 0;
        }

        private static int PartCompare(string first, string second)
        {
            int firstNumber;
            // A part that is not an int, whether text or a number too large for Int32, is compared
            // as a string using culture rules.
            if(!Int32.TryParse(first, out firstNumber))
                return first.CompareTo(second);

            int secondNumber;
            if(!Int32.TryParse(second, out secondNumber))
                return first.CompareTo(second);

            int compResult = firstNumber.CompareTo(secondNumber);
            if(compResult != 0)
                return compResult;

            // Equal numbers with different text, such as "07" and "7", put the longer part after
            // the shorter.
            if(first.Length == second.Length)
                return compResult;

            if(first.Length > second.Length)
                return 1;

            return -1;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            _dict.Clear();
            _dict = null;
        }
    }
}
