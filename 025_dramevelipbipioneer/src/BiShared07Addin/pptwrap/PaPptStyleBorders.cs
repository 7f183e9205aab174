/*
 * Serializable set of four table border styles: the bottom and right edges of the first row, the
 * right edge of the first column, and ordinary cells. The constructor gives each one its own
 * border object with color 0xFFFFFF. The first-row bottom and first-column right borders are 3
 * wide, and the other two are 1. Getters hand out the stored objects themselves, so changes made
 * through them alter this set.
 */
using System;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace BiShared07Addin.pptwrap
{
    [Serializable]
    public class PaPptStyleBorders : IPaPptStyleBorders
    {
        private PaPptStyleBorder mFirstRowBottom;
        private PaPptStyleBorder mFirstRowRight;
        private PaPptStyleBorder mFirstColRight;
        private PaPptStyleBorder mNormalCell;

        public PaPptStyleBorders()
        {
            mFirstRowBottom = new PaPptStyleBorder();
            mFirstRowBottom.Width = 3;
            mFirstRowBottom.Color.RGB = 0xFFFFFF;

            mFirstRowRight = new PaPptStyleBorder();
            mFirstRowRight.Width = 1;
            mFirstRowRight.Color.RGB = 0xFFFFFF;

            mFirstColRight = new PaPptStyleBorder();
            mFirstColRight.Width = 3;
            mFirstColRight.Color.RGB = 0xFFFFFF;

            mNormalCell = new PaPptStyleBorder();
            mNormalCell.Width = 1;
            mNormalCell.Color.RGB = 0xFFFFFF;
        }

        #region IPaPptStyleBorders Members        

        public IPaPptStyleBorder FirstRowBottom
        {
            get { return mFirstRowBottom as IPaPptStyleBorder; }
            // Each setter casts to the concrete class, so any other IPaPptStyleBorder
            // implementation throws InvalidCastException, while null is stored as null.
            set { mFirstRowBottom = (PaPptStyleBorder)value; }
        }

        public IPaPptStyleBorder FirstRowRight
        {
            get { return mFirstRowRight as IPaPptStyleBorder; }
            set { mFirstRowRight = (PaPptStyleBorder)value; }
        }

        public IPaPptStyleBorder FirstColRight
        {
            get { return mFirstColRight as IPaPptStyleBorder; }
            set { mFirstColRight = (PaPptStyleBorder)value; }
        }

        public IPaPptStyleBorder NormalCell
        {
            get { return mNormalCell as IPaPptStyleBorder; }
            set { mNormalCell = (PaPptStyleBorder)value; }
        }
        #endregion
    }
}
