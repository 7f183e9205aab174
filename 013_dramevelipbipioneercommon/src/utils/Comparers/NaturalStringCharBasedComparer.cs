/*
 * Orders strings naturally: runs of digits are compared as numbers and other characters one at a
 * time, so "a2" sorts before "a10". A null sorts before any string, and two nulls are equal.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.common.utils.Comparers
{
    public class NaturalStringCharBasedComparer : Comparer<string>
    {
        /// <inheritdoc />
        public override int Compare(string x, string y)
        {
            if(null == x && null != y)
                return -1;

            if(null != x && null == y)
                return 1;

            if(null == x && null == y)
                return 0;

            if(x == y)
                return 0;

            int ix = 0, iy = 0;

            //check whole difference
            int xx, yy;
            // When both strings are whole integers they are compared by value; equal values with
            // different text, such as "007" against "7", put the longer string last.
            if(int.TryParse(x, out xx) && int.TryParse(y, out yy))
            {
                int compResult = xx.CompareTo(yy);
                if(compResult != 0)
                    return compResult;

                if(x.Length == y.Length)
                    return compResult;

                if(x.Length > y.Length)
                    return 1;

                return -1;
            }

            while((ix < x.Length) && (iy < y.Length))
            {
                char lx = x[ix];
                char ly = y[iy];
                bool isDigitX = Char.IsDigit(lx);
                bool isDigitY = Char.IsDigit(ly);

                if(isDigitX && isDigitY)
                {
                    int numX = 0, numY = 0;

                    // Each digit run is accumulated into an int and both indexes move past their
                    // runs, so the loop resumes after the numbers.
                    while(ix < x.Length && Char.IsDigit(x[ix]))
                    {
                        numX = numX * 10 + (x[ix] - '0');
                        ix++;
                    }

                    while(iy < y.Length && Char.IsDigit(y[iy]))
                    {
                        numY = numY * 10 + (y[iy] - '0');
                        iy++;
                    }

                    // The two digit runs are compared by value, whatever their lengths.
                    int compResult = numX.CompareTo(numY);

                    if(compResult != 0)
                        return compResult;
                }
                else
                {
                    // Non-digit characters, or a digit against a non-digit, are compared one
                    // character at a time using the current culture's rules.
                    int compResult = String.Compare(lx.ToString(), ly.ToString());

                    if(compResult != 0)
                        return compResult;

                    ix++;
                    iy++;
                }
            }

            // Reached when the walk finds no difference, e.g. "a1" against "a01": the number runs
            // tie at 1, so the longer "a01" sorts last; equal lengths fall back to an ordinal
            // comparison.
            if(y.Length > x.Length)
                return -1;

            if(x.Length > y.Length)
                return 1;

            return String.Compare(x, y, StringComparison.Ordinal);
        }
    }
}
