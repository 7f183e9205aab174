/*
 * Sets up the style for a single id. Both header fonts and the first-row fill are marked
 * undefined, body text is black and not bold, all four border groups are undefined, and the
 * first-column fill keeps its base value.
 */
using BiShared07Addin.pptwrap;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    [StyleId("{2D5ABB26-0587-4C30-8999-92F81FD0307C}")]
    public class NoStyleNoGrid : DefaultStyle
    {
        public NoStyleNoGrid(string iId) : base(iId) {
            mIds = new List<string>() { "{2D5ABB26-0587-4C30-8999-92F81FD0307C}" };
            mFirstRowFont.Undefined = true;
            mFirstColFont.Undefined = true;

            mTextFont = new PaPptStyleFont();
            mTextFont.Color.RGB = 0; //black
            mTextFont.Bold = CrMsoTriState.msoFalse;

            mFirstRowFillFormat.Undefined = true;

            mBorders.FirstRowBottom.Undefined = true;
            mBorders.FirstRowRight.Undefined = true;
            mBorders.FirstColRight.Undefined = true;
            mBorders.NormalCell.Undefined = true;
        }
    }
}
