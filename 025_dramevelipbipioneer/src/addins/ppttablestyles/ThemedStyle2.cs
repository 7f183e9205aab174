/*
 * Sets up one table style shared by six ids, with white text throughout: a bold white first row
 * and first column, non-bold white body text and a banded first column. The first-row fill is left
 * undefined, a white line of width 3 runs under the first row, a visible white line of width 2
 * runs right of the first column, and normal-cell borders are hidden.
 */
using BiShared07Addin.pptwrap;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    [StyleId("{18603FDC-E32A-4AB5-989C-0864C3EAD2B8}")]
    [StyleId("{306799F8-075E-4A3A-A7F6-7FBC6576F1A4}")]
    [StyleId("{327F97BB-C833-4FB7-BDE5-3F7075034690}")]
    [StyleId("{638B1855-1B75-4FBE-930C-398BA8C253C6}")]
    [StyleId("{D113A9D2-9D6B-4929-AA2D-F23B5EE8CBE7}")]
    [StyleId("{E269D01E-BC32-4049-B463-5C60D7B0CCD2}")]
    class ThemedStyle2 : DefaultStyle
    {
        public ThemedStyle2(string iId) : base(iId) {
            mIds = new List<string>() { "{D113A9D2-9D6B-4929-AA2D-F23B5EE8CBE7}",
                                        "{18603FDC-E32A-4AB5-989C-0864C3EAD2B8}",
                                        "{306799F8-075E-4A3A-A7F6-7FBC6576F1A4}",
                                        "{E269D01E-BC32-4049-B463-5C60D7B0CCD2}",
                                        "{327F97BB-C833-4FB7-BDE5-3F7075034690}",
                                        "{638B1855-1B75-4FBE-930C-398BA8C253C6}" };
            mFirstRowFont.Color.RGB = 0xFFFFFF; //white
            mFirstRowFont.Bold = CrMsoTriState.msoTrue;
            mFirstColFont.Color.RGB = 0xFFFFFF; //white
            mFirstColFont.Bold = CrMsoTriState.msoTrue;

            mTextFont = new PaPptStyleFont();
            mTextFont.Color.RGB = 0xFFFFFF; //white
            mTextFont.Bold = CrMsoTriState.msoFalse;

            mBandedFirstCol = true;

            mFirstRowFillFormat.Undefined = true;

            mBorders.FirstRowBottom.Width = 3;
            mBorders.FirstRowBottom.Color.RGB = 0xFFFFFF; //white
            // Unlike its white bottom line, the first row's right edge is hidden.
            mBorders.FirstRowRight.Visible = false;

            mBorders.FirstColRight.Width = 2;
            mBorders.FirstColRight.Color.RGB = 0xFFFFFF; //white
            mBorders.FirstColRight.Visible = true;

            // Normal cells draw no border here, while ThemedStyle1 shows them at width 0.5.
            mBorders.NormalCell.Visible = false;
        }
    }
}
