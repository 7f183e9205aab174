/*
 * Sets up one table style shared by six ids: a white bold first row, a bold black first column,
 * black non-bold body text and a banded first column. The borders are a white bottom line under
 * the first row with no right edge, a right line on the first column with its colour left
 * undefined, and thin visible borders on normal cells.
 */
using BiShared07Addin.pptwrap;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    [StyleId("{08FB837D-C827-4EFA-A057-4D05807E0F7C}")]
    [StyleId("{284E427A-3D55-4303-BF80-6455036E1DE7}")]
    [StyleId("{35758FB7-9AC5-4552-8A53-C91805E547FA}")]
    [StyleId("{3C2FFA5D-87B4-456A-9821-1D502468CF0F}")]
    [StyleId("{69C7853C-536D-4A76-A0AE-DD22124D55A5}")]
    [StyleId("{775DCB02-9BB8-47FD-8907-85C794F793BA}")]
    class ThemedStyle1 : DefaultStyle
    {
        public ThemedStyle1(string iId) : base(iId) {
            mIds = new List<string>() { "{3C2FFA5D-87B4-456A-9821-1D502468CF0F}",
                                        "{284E427A-3D55-4303-BF80-6455036E1DE7}",
                                        "{69C7853C-536D-4A76-A0AE-DD22124D55A5}",
                                        "{775DCB02-9BB8-47FD-8907-85C794F793BA}",
                                        "{35758FB7-9AC5-4552-8A53-C91805E547FA}",
                                        "{08FB837D-C827-4EFA-A057-4D05807E0F7C}" };
            mFirstRowFont.Color.RGB = 0xFFFFFF; //white
            mFirstRowFont.Bold = CrMsoTriState.msoTrue;
            mFirstColFont.Color.RGB = 0; //black
            mFirstColFont.Bold = CrMsoTriState.msoTrue;
           
            mTextFont = new PaPptStyleFont();
            mTextFont.Color.RGB = 0; //black
            mTextFont.Bold = CrMsoTriState.msoFalse;

            mBandedFirstCol = true;

            // No other style class here sets this flag, and what it does is decided in
            // DefaultStyle.
            mFirstColBorderCut = true;

            mBorders.FirstRowBottom.Width = 2;
            mBorders.FirstRowBottom.Color.RGB = 0xFFFFFF; //white
            mBorders.FirstRowRight.Visible = false;

            mBorders.FirstColRight.Width = 2;
            mBorders.FirstColRight.Color.Undefined = true;

            mBorders.NormalCell.Visible = true;
            // At 0.5F, normal-cell borders are a quarter of the width of the first-row bottom
            // line, which is 2.
            mBorders.NormalCell.Width = 0.5F;
        }
    }
}
