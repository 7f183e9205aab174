/*
 * Sets up the style for a single id. It matches NoStyleNoGrid except that the first-column fill is
 * also marked undefined: header fonts and first-row fill are undefined, body text is black and not
 * bold, and every border group is undefined.
 */
using BiShared07Addin.pptwrap;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    [StyleId("{5940675A-B579-460E-94D1-54222C63F5DA}")]
    public class NoStyleTableGrid : DefaultStyle
    {
        public NoStyleTableGrid(string iId) : base(iId) {
            mIds = new List<string>() { "{5940675A-B579-460E-94D1-54222C63F5DA}" };
            mFirstRowFont.Undefined = true;
            mFirstColFont.Undefined = true;

            mTextFont = new PaPptStyleFont();
            mTextFont.Color.RGB = 0; //black
            mTextFont.Bold = CrMsoTriState.msoFalse;

            mFirstRowFillFormat.Undefined = true;
            // This line is the only difference from NoStyleNoGrid.
            mFirstColFillFormat.Undefined = true;

            mBorders.FirstRowBottom.Undefined = true;
            mBorders.FirstRowRight.Undefined = true;
            mBorders.FirstColRight.Undefined = true;
            mBorders.NormalCell.Undefined = true;
        }
    }
}
