/*
 * Holds per-cell rendering data as two-dimensional arrays: values, number formats, style names,
 * and horizontal and vertical alignments. The constructor stores each array as given, except the
 * number formats, which it transposes into a string array. When no number formats are passed,
 * CellFormats stays null.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.openxml
{
    public class CrRenderInfo
    {
        private object[,] mValues;
        private string[,] mCellFormats;
        private object[,] mStyles;
        private object[,] mHAlignments;
        private object[,] mVAlignments;

        public object[,] Values
        {
            get { return this.mValues; }
        }

        public string[,] CellFormats
        {
            get { return this.mCellFormats; }
        }

        public object[,] StyleNames
        {
            get { return this.mStyles; }
        }

        public object[,] HorizontalAlignments
        {
            get { return this.mHAlignments; }
        }

        public object[,] VerticalAlignments
        {
            get { return this.mVAlignments; }
        }

        public CrRenderInfo(object[,] iValues, Array iNumberFormats, object[,] iStyleNames, object[,] iHorizontalAlignments, object[,] iVerticalAlignments)
        {
            this.mValues = iValues;
            if (iNumberFormats != null)
            {
                this.mCellFormats = this.SwapArray(iNumberFormats);
            }
            this.mStyles = iStyleNames;
            this.mHAlignments = iHorizontalAlignments;
            this.mVAlignments = iVerticalAlignments;
        }

        private string[,] SwapArray(Array cArray)
        {
            // Transposes the array, so the element at [i, j] goes to [j, i]; a 2×3 input gives a
            // 3×2 result. Elements that are not strings become null in the result.
            string[,] result = new string[cArray.GetLength(1), cArray.GetLength(0)];

            for (int i = 0; i < cArray.GetLength(0); i++)
            {
                for (int j = 0; j < cArray.GetLength(1); j++)
                {
                    result[j, i] = cArray.GetValue(i, j) as String;
                }
            }
            return result;
        }
    }
}
