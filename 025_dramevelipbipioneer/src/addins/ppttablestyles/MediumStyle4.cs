/*
 * Sets up one table style that covers seven style ids, starting from the DefaultStyle settings and
 * overriding them. The first row and first column are bold with their colour left undefined, body
 * text is black and not bold, the first column is banded, and every border group is marked
 * undefined.
 */
using BiShared07Addin.pptwrap;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    /// <summary>
    /// StyleLoader matches a requested id against these attributes, and the same seven ids are
    /// listed again in mIds in a different order.
    /// </summary>
    [StyleId("{0505E3EF-67EA-436B-97B2-0124C06EBD24}")]
    [StyleId("{16D9F66E-5EB9-4882-86FB-DCBF35E3C3E4}")]
    [StyleId("{22838BEF-8BB2-4498-84A7-C5851F593DF1}")]
    [StyleId("{69CF1AB2-1976-4502-BF36-3FF5EA218861}")]
    [StyleId("{8A107856-5554-42FB-B03E-39F5DBC370BA}")]
    [StyleId("{C4B1156A-380E-4F78-BDF5-A606A8083BF9}")]
    [StyleId("{D7AC3CCA-C797-4891-BE02-D94E43425B78}")]
    public class MediumStyle4 : DefaultStyle
    {
        public MediumStyle4(string iId) : base(iId) {
            mIds = new List<string>() { "{D7AC3CCA-C797-4891-BE02-D94E43425B78}",
                                        "{69CF1AB2-1976-4502-BF36-3FF5EA218861}",
                                        "{8A107856-5554-42FB-B03E-39F5DBC370BA}",
                                        "{0505E3EF-67EA-436B-97B2-0124C06EBD24}",
                                        "{C4B1156A-380E-4F78-BDF5-A606A8083BF9}",
                                        "{22838BEF-8BB2-4498-84A7-C5851F593DF1}",
                                        "{16D9F66E-5EB9-4882-86FB-DCBF35E3C3E4}"};
            mFirstRowFont.Bold = CrMsoTriState.msoTrue;
            // Only the font weight is fixed here, and the colour is flagged Undefined instead of
            // getting an RGB value.
            mFirstRowFont.Color.Undefined = true;
            mFirstColFont.Bold = CrMsoTriState.msoTrue;
            mFirstColFont.Color.Undefined = true;

            mTextFont = new PaPptStyleFont();
            mTextFont.Color.RGB = 0; //black
            mTextFont.Bold = CrMsoTriState.msoFalse;

            mBandedFirstCol = true;

            mBorders.FirstRowBottom.Undefined = true;
            mBorders.FirstRowRight.Undefined = true;
            mBorders.FirstColRight.Undefined = true;
            mBorders.NormalCell.Undefined = true;
        }
    }
}
