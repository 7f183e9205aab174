/*
 * Describes PowerPoint table styles as objects that hold fonts, fill formats and borders for a
 * table's first row, first column, body text and cells. DefaultStyle's constructor creates the
 * shared font, border and fill objects. Each subclass constructor then runs, replaces the id list
 * with its own ordered list of GUID strings, and sets properties on those objects in place. Where
 * a subclass varies its colours, it compares the id passed to the constructor with entries of that
 * list, so a GUID's position in the list selects the colour. Colours given as red, green and blue
 * are packed into one integer by RgbToInt.
 */
using System.Collections.Generic;
using System.Reflection;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.addins.ppttablestyles
{
    /// <summary>
    /// base class default style
    /// </summary>
    public class DefaultStyle : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptTableStyle
    {
        /// <summary>
        /// name of style
        /// </summary>
        protected string mName = "";
        /// <summary>
        /// ids of style
        /// </summary>
        protected List<string> mIds = new List<string>();
        /// <summary>
        /// font of the first row
        /// </summary>
        protected IPaPptStyleFont mFirstRowFont;
        /// <summary>
        /// font of the first col
        /// </summary>
        protected IPaPptStyleFont mFirstColFont;
        /// <summary>
        /// fonts of the table text
        /// </summary>
        protected IPaPptStyleFont mTextFont;
        /// <summary>
        /// table borders
        /// </summary>
        protected IPaPptStyleBorders mBorders;
        /// <summary>
        /// fill format of the first row
        /// </summary>
        protected IPaPptStyleFillFormat mFirstRowFillFormat;
        /// <summary>
        /// fill format of the first col
        /// </summary>
        protected IPaPptStyleFillFormat mFirstColFillFormat;
        /// <summary>
        /// inde of the style
        /// </summary>
        protected string mId = "";
        /// <summary>
        /// banded first col, true or false
        /// </summary>
        protected bool mBandedFirstCol;
        /// <summary>
        /// Backing field for FirstColBorderCut. It is false unless a subclass sets it; of the
        /// styles here, only DarkStyle1 sets it to true.
        /// </summary>
        protected bool mFirstColBorderCut;

        /// <summary>
        /// The setter lets a caller override whatever value the style's constructor chose.
        /// </summary>
        public bool FirstColBorderCut
        {
            get
            {
                return mFirstColBorderCut;
            }
            set {
                mFirstColBorderCut = value;
            }
        }

        /// <summary>
        /// default style with index
        /// </summary>
        /// <param name="iId">index of new style</param>
        public DefaultStyle(string iId)
        {
            // Stored before any subclass constructor body runs, so subclass constructors can
            // already compare mId against their own id list.
            mId = iId;

            // Only the two header fonts, the borders and the two fill formats are created here.
            // mTextFont stays null until a subclass assigns it, so a plain DefaultStyle returns
            // null from TextFont. Subclasses set properties on these objects rather than replacing
            // them.
            mFirstRowFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
            mFirstColFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
            mBorders = new BiShared07Addin.pptwrap.PaPptStyleBorders();
            mFirstRowFillFormat = new BiShared07Addin.pptwrap.PaPptStyleFillFormat();
            mFirstColFillFormat = new BiShared07Addin.pptwrap.PaPptStyleFillFormat();
            // This must follow the creation of the fill format on the line above, because it sets
            // a property on that object. It leaves the first-column fill colour undefined unless a
            // subclass gives it one later.
            mFirstColFillFormat.Color.Undefined = true;//order is important here!
        }

        /// <summary>
        /// calculate int rgb from r g and b
        /// </summary>
        /// <param name="iR"></param>
        /// <param name="iG"></param>
        /// <param name="iB"></param>
        /// <returns></returns>
        public int RgbToInt(int iR, int iG, int iB)
        {
            // Packs the channels with red in the highest byte. For example, (170, 170, 170) gives
            // 11141120 + 43520 + 170 = 11184810, (255, 255, 255) gives 16777215, and (0, 0, 0)
            // gives 0. There is no range check, so a channel above 255 carries into the next one:
            // (0, 0, 256) equals (0, 1, 0), which is 256.
            return 65536 * iR + 256 * iG + iB;
        }

        /// <summary>
        /// calculate int rgb from int value
        /// </summary>
        /// <param name="iRGBIntValue"></param>
        /// <returns></returns>
        public int IntToRgb(int iRGBIntValue)
        {
            return -1;
        }

        #region IPaTableStyle Members

        public IPaPptStyleFillFormat FirstRowFillFormat
        {
            get
            {
                return mFirstRowFillFormat;
            }
            set
            {
                mFirstRowFillFormat = value;
            }
        }

        public IPaPptStyleFillFormat FirstColFillFormat
        {
            get
            {
                return mFirstColFillFormat;
            }
            set
            {
                mFirstColFillFormat = value;
            }
        }

        public bool BandedFirstCol
        {
            get
            {
                return mBandedFirstCol;
            }
            set
            {
                mBandedFirstCol = value;
            }
        }

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        /// <summary>
        /// Returns the list object itself, not a copy. A caller that adds or removes entries
        /// changes the same list the constructor used to pick colours. There is no setter, so only
        /// subclasses replace it, through the field.
        /// </summary>
        public List<string> Ids
        {
            get
            {
                return mIds;
            }
        }

        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        public IPaPptStyleBorders Borders
        {
            get
            {
                return mBorders;
            }
            set
            {
                mBorders = value;
            }
        }


        /// <summary>
        /// Defaults to true, and none of the styles in this file change it.
        /// </summary>
        protected bool mShowFirstRowsInBetweenBorders = true;
        /// <summary>
        /// get val for show boder show first rows in betweeen
        /// </summary>
        public bool ShowFirstRowsInBetweenBorders
        {
            get
            {
                return mShowFirstRowsInBetweenBorders;
            }
            set
            {
                mShowFirstRowsInBetweenBorders = value;
            }
        }

        public IPaPptStyleFont FirstRowFont
        {
            get
            {
                return mFirstRowFont;
            }
            set
            {
                mFirstRowFont = value;
            }
        }

        public IPaPptStyleFont FirstColFont
        {
            get
            {
                return mFirstColFont;
            }
            set
            {
                mFirstColFont = value;
            }
        }

        /// <summary>
        /// The base constructor creates no object for TextFont. Each subclass here creates a new
        /// font before setting its bold flag and colour.
        /// </summary>
        public IPaPptStyleFont TextFont
        {
            get
            {
                return mTextFont;
            }
            set
            {
                mTextFont = value;
            }
        }
        #endregion
    }
    #region Dark Styles
    /// <summary>
    /// Dark style 1
    /// </summary>
    /// <remarks>
    /// {E8034E78-7F5D-4C2E-B375-FC64B27BC917}
    /// {125E5076-3810-47DD-B79F-674D7AD40C01}
    /// {37CE84F3-28C3-443E-9E96-99CF82512B78}
    /// {D03447BB-5D67-496B-8E87-E561075AD55C}
    /// {E929F9F4-4A8F-4326-A1B4-22849713DDAB}
    /// {8FD4443E-F989-4FC4-A0C8-D5A2AF1F390B}
    /// {AF606853-7671-496A-8E4F-DF71F8EC918B} 
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{E8034E78-7F5D-4C2E-B375-FC64B27BC917}")]
    [StyleId("{125E5076-3810-47DD-B79F-674D7AD40C01}")]
    [StyleId("{37CE84F3-28C3-443E-9E96-99CF82512B78}")]
    [StyleId("{D03447BB-5D67-496B-8E87-E561075AD55C}")]
    [StyleId("{E929F9F4-4A8F-4326-A1B4-22849713DDAB}")]
    [StyleId("{8FD4443E-F989-4FC4-A0C8-D5A2AF1F390B}")]
    [StyleId("{AF606853-7671-496A-8E4F-DF71F8EC918B}")]
    internal class DarkStyle1 : DefaultStyle
    {

        /// <summary>
        /// Gives bold first-row and first-column text, plain body text, and no banding. It draws a
        /// white border 2 wide under the first row and right of the first column, and hides the
        /// first-row right border and normal cell borders. Only the first-column fill and the body
        /// text colour depend on which of the seven ids was passed.
        /// </summary>
        public DarkStyle1(string iId)
            : base(iId)
		{
			// Replaces the empty list from the base constructor. The order matters because the
			// checks below pick a colour by index, 0 through 6.
			mIds =
				   new List<string>(new string[] { "{E8034E78-7F5D-4C2E-B375-FC64B27BC917}",
												   "{125E5076-3810-47DD-B79F-674D7AD40C01}",
												   "{37CE84F3-28C3-443E-9E96-99CF82512B78}" ,
												   "{D03447BB-5D67-496B-8E87-E561075AD55C}" ,
												   "{E929F9F4-4A8F-4326-A1B4-22849713DDAB}" ,
												   "{8FD4443E-F989-4FC4-A0C8-D5A2AF1F390B}" ,
												   "{AF606853-7671-496A-8E4F-DF71F8EC918B}" 
												 }
									   );
			// Sets properties on font objects the base constructor already created.
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			// Created here because the base constructor leaves mTextFont null; setting Bold or
			// Color before this line would dereference null.
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			// Banding is turned off for this style, while most of the other styles below set it to
			// true.
			mBandedFirstCol = false;


            mFirstColBorderCut = true;//here the first col has no borders from the second and third col

			// Index 0 uses a fixed grey, RgbToInt(170, 170, 170) = 11184810, for both the
			// first-column fill and the text, and sets the fill's theme index to msoNotThemeColor.
			// If mId matches no entry, no branch runs. The fill then keeps the undefined colour
			// set in the base constructor, and the text font gets no colour here.
			if (mId == mIds[0])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoNotThemeColor;
				mFirstColFillFormat.Color.RGB = RgbToInt(170, 170, 170);
				mTextFont.Color.RGB = RgbToInt(170, 170, 170);
			}

			// Indices 1 to 6 map in order to Accent1 through Accent6, each with a TintAndShade of
			// -0.4 on the fill and the same accent on the text. All the ids in the list differ, so
			// at most one of these blocks runs.
			if (mId == mIds[1])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent1;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent1;
			}

			if (mId == mIds[2])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent2;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent2;
			}

			if (mId == mIds[3])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent3;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent3;
			}

			if (mId == mIds[4])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent4;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent4;
			}

			if (mId == mIds[5])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent5;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent5;
			}

			if (mId == mIds[6])
			{
				mFirstColFillFormat.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent6;
				mFirstColFillFormat.Color.TintAndShade = -0.4f;
				mTextFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent6;
			}

			// These border settings come after the colour branches and apply whatever the id.
			// Width is 2 and colour is white (16777215) for the line under the first row and the
			// line right of the first column.
			mBorders.FirstRowBottom.Width = 2;
			mBorders.FirstRowBottom.Color.RGB = RgbToInt(255, 255, 255);
			mBorders.FirstRowRight.Visible = false;
			mBorders.FirstColRight.Width = 2;
			mBorders.FirstColRight.Color.RGB = RgbToInt(255, 255, 255);

			mBorders.NormalCell.Visible = false;
		}
    }

    /// <summary>
    /// Dark style 2
    /// </summary>
    /// <remarks>
    /// {5202B0CA-FC54-4496-8BCA-5EF66A818D29}
    /// {0660B408-B3CF-4A94-85FC-2B1E0A45F4A2}
    /// {91EBBBCC-DAD2-459C-BE2E-F6DE35CF9A28}
    /// {46F890A9-2807-4EBB-B81D-B2AA78EC7F39}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{5202B0CA-FC54-4496-8BCA-5EF66A818D29}")]
    [StyleId("{0660B408-B3CF-4A94-85FC-2B1E0A45F4A2}")]
    [StyleId("{91EBBBCC-DAD2-459C-BE2E-F6DE35CF9A28}")]
    [StyleId("{46F890A9-2807-4EBB-B81D-B2AA78EC7F39}")]
    internal class DarkStyle2 : DefaultStyle
    {

        /// <summary>
        /// Has no id-dependent branches, so all four ids get the same result. That is a bold white
        /// first row, a bold black first column, plain black body text and a banded first column.
        /// </summary>
        public DarkStyle2(string iId)
            : base(iId)
		{
			mIds = new List<string>(new string[] { "{5202B0CA-FC54-4496-8BCA-5EF66A818D29}",
												   "{0660B408-B3CF-4A94-85FC-2B1E0A45F4A2}",
												   "{91EBBBCC-DAD2-459C-BE2E-F6DE35CF9A28}",
												   "{46F890A9-2807-4EBB-B81D-B2AA78EC7F39}"
												   }
									   );
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			// White packs to 16777215 and black to 0 through RgbToInt.
			mFirstRowFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstColFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			mBandedFirstCol = true;
			// The first-row bottom and first-column right borders are marked undefined, while the
			// first-row right border and normal cell borders are set invisible.
			mBorders.FirstRowBottom.Undefined = true;
			mBorders.FirstRowRight.Visible = false;

            mBorders.FirstColRight.Undefined = true;
			mBorders.NormalCell.Visible = false;
		}
    }
    #endregion

    #region light styles
    /// <summary>
    /// LightStyle1
    /// </summary>
    /// <remarks>
    /// {9D7B26C5-4107-4FEC-AEDC-1716B250A1EF}
    /// {3B4B98B0-60AC-42C2-AFA5-B58CD77FA1E5}
    /// {0E3FDE45-AF77-4B5C-9715-49D594BDF05E}
    /// {C083E6E3-FA7D-4D7B-A595-EF9225AFEA82}
    /// {D27102A9-8310-4765-A935-A1911B00CA55}
    /// {5FD0F851-EC5A-4D38-B0AD-8093EC10F338}
    /// {68D230F3-CF80-4859-8CE7-A43EE81993B5}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{9D7B26C5-4107-4FEC-AEDC-1716B250A1EF}")]
    [StyleId("{3B4B98B0-60AC-42C2-AFA5-B58CD77FA1E5}")]
    [StyleId("{0E3FDE45-AF77-4B5C-9715-49D594BDF05E}")]
    [StyleId("{C083E6E3-FA7D-4D7B-A595-EF9225AFEA82}")]
    [StyleId("{D27102A9-8310-4765-A935-A1911B00CA55}")]
    [StyleId("{5FD0F851-EC5A-4D38-B0AD-8093EC10F338}")]
    [StyleId("{68D230F3-CF80-4859-8CE7-A43EE81993B5}")]
    public class LightStyle1 : DefaultStyle
    {

        /// <summary>
        /// Only the colour of the line under the first row depends on the id; every other setting
        /// is the same for all seven ids.
        /// </summary>
        public LightStyle1(string iId)
            : base(iId)
		{
			mIds = new List<string>(new string[] { "{9D7B26C5-4107-4FEC-AEDC-1716B250A1EF}",
                                                   "{3B4B98B0-60AC-42C2-AFA5-B58CD77FA1E5}",
                                                   "{0E3FDE45-AF77-4B5C-9715-49D594BDF05E}",
                                                   "{C083E6E3-FA7D-4D7B-A595-EF9225AFEA82}",
                                                   "{D27102A9-8310-4765-A935-A1911B00CA55}",
                                                   "{5FD0F851-EC5A-4D38-B0AD-8093EC10F338}",
                                                   "{68D230F3-CF80-4859-8CE7-A43EE81993B5}"
                                                    }
                                );

            // The header font colours are marked undefined, while the body text is explicitly
            // black.
            mFirstRowFont.Color.Undefined = true;
            mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
            mFirstColFont.Color.Undefined = true;
            mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
            mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
            mTextFont.Color.RGB = RgbToInt(0, 0, 0);
            mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
            // Goes through the FirstRowFillFormat property, which at this point returns the same
            // object as mFirstRowFillFormat. The effect therefore matches the field form used in
            // LightStyle3.
            FirstRowFillFormat.Undefined = true;
            mBandedFirstCol = true;
            mBorders.FirstRowRight.Visible = false;

			//side depending borders colors
			if (mId == mIds[0])
			{
                //no fill
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorText1;
			}

			// Index 0 in the block above uses Text1, and indices 1 to 6 use Accent1 to Accent6. If
			// mId matches no entry, no theme colour is set on the border, but the lines after the
			// branches still apply.
			if (mId == mIds[1])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent1;
			}

			if (mId == mIds[2])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent2;
			}

			if (mId == mIds[3])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent3;
			}

			if (mId == mIds[4])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent4;
			}

			if (mId == mIds[5])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent5;
			}

			if (mId == mIds[6])
			{
				mBorders.FirstRowBottom.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorAccent6;
			}

			// Applied after the branches, so every id gets a tint of 0, a width of 1 and a visible
			// line; only the theme colour differs between ids.
			mBorders.FirstRowBottom.Color.TintAndShade = 0f;
			mBorders.FirstRowBottom.Width = 1;
			mBorders.FirstRowBottom.Visible = true;
			mBorders.FirstColRight.Visible = false;
			mBorders.NormalCell.Visible = false;
		}
    }
    
    /// <summary>
    /// LightStyle2
    /// </summary>
    /// <remarks>
    /// {7E9639D4-E3E2-4D34-9284-5A2195B3D0D7}
    /// {69012ECD-51FC-41F1-AA8D-1B2483CD663E}
    /// {72833802-FEF1-4C79-8D5D-14CF1EAF98D9}
    /// {F2DE63D5-997A-4646-A377-4702673A728D}
    /// {17292A2E-F333-43FB-9621-5CBBE7FDCDCB}
    /// {5A111915-BE36-4E01-A7E5-04B1672EAD32}
    /// {912C8C85-51F0-491E-9774-3900AFEF0FD7}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{7E9639D4-E3E2-4D34-9284-5A2195B3D0D7}")]
    [StyleId("{69012ECD-51FC-41F1-AA8D-1B2483CD663E}")]
    [StyleId("{72833802-FEF1-4C79-8D5D-14CF1EAF98D9}")]
    [StyleId("{F2DE63D5-997A-4646-A377-4702673A728D}")]
    [StyleId("{17292A2E-F333-43FB-9621-5CBBE7FDCDCB}")]
    [StyleId("{5A111915-BE36-4E01-A7E5-04B1672EAD32}")]
    [StyleId("{912C8C85-51F0-491E-9774-3900AFEF0FD7}")]
    public class LightStyle2 : DefaultStyle
    {
        /// <summary>
        /// Identical for all seven ids: no setting below reads mId.
        /// </summary>
        public LightStyle2(string iId)
            : base(iId)
		{
			mIds =
				   new List<string>(new string[] { "{7E9639D4-E3E2-4D34-9284-5A2195B3D0D7}",
												   "{69012ECD-51FC-41F1-AA8D-1B2483CD663E}",
												   "{72833802-FEF1-4C79-8D5D-14CF1EAF98D9}" ,
												   "{F2DE63D5-997A-4646-A377-4702673A728D}" ,
												   "{17292A2E-F333-43FB-9621-5CBBE7FDCDCB}" ,
												   "{5A111915-BE36-4E01-A7E5-04B1672EAD32}" ,
												   "{912C8C85-51F0-491E-9774-3900AFEF0FD7}" 
												   }
									   );
			// The first-row text uses the Background1 theme colour, while the first-column text
			// colour is left undefined.
			mFirstRowFont.Color.ObjectThemeColor = dramevel.ip.bi.pioneer.core.office.CrMsoThemeColorIndex.msoThemeColorBackground1;
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstColFont.Color.Undefined = true;
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			mBandedFirstCol = true;
			// The line under the first row is marked undefined, and the remaining border groups
			// are set invisible.
			mBorders.FirstRowBottom.Undefined = true;
			mBorders.FirstRowRight.Visible = false;
			mBorders.FirstColRight.Visible = false;
			mBorders.NormalCell.Visible = false;
		}

    }

    /// <summary>
    /// LightStyle3
    /// </summary>
    /// <remarks>
    /// {616DA210-FB5B-4158-B5E0-FEB733F419BA}
    /// {BC89EF96-8CEA-46FF-86C4-4CE0E7609802}
    /// {5DA37D80-6434-44D0-A028-1B22A696006F}
    /// {8799B23B-EC83-4686-B30A-512413B5E67A}
    /// {ED083AE6-46FA-4A59-8FB0-9F97EB10719F}
    /// {BDBED569-4797-4DF1-A0F4-6AAB3CD982D8}
    /// {E8B1032C-EA38-4F05-BA0D-38AFFFC7BED3}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{616DA210-FB5B-4158-B5E0-FEB733F419BA}")]
    [StyleId("{BC89EF96-8CEA-46FF-86C4-4CE0E7609802}")]
    [StyleId("{5DA37D80-6434-44D0-A028-1B22A696006F}")]
    [StyleId("{8799B23B-EC83-4686-B30A-512413B5E67A}")]
    [StyleId("{ED083AE6-46FA-4A59-8FB0-9F97EB10719F}")]
    [StyleId("{BDBED569-4797-4DF1-A0F4-6AAB3CD982D8}")]
    [StyleId("{E8B1032C-EA38-4F05-BA0D-38AFFFC7BED3}")]
    public class LightStyle3 : DefaultStyle
    {
        /// <summary>
        /// Has no id-dependent branches, so the seven ids only differ in the value stored in mId.
        /// </summary>
        public LightStyle3(string iId)
            : base(iId)
        {
            mIds = new List<string>(new string[] { "{616DA210-FB5B-4158-B5E0-FEB733F419BA}",
                                                   "{BC89EF96-8CEA-46FF-86C4-4CE0E7609802}",
                                                   "{5DA37D80-6434-44D0-A028-1B22A696006F}",
                                                   "{8799B23B-EC83-4686-B30A-512413B5E67A}",
                                                   "{ED083AE6-46FA-4A59-8FB0-9F97EB10719F}",
                                                   "{BDBED569-4797-4DF1-A0F4-6AAB3CD982D8}",
                                                   "{E8B1032C-EA38-4F05-BA0D-38AFFFC7BED3}"
                                                    }
                                );
            // Both header font colours are undefined, and only the body text gets an explicit
            // black, 0.
            mFirstRowFont.Color.Undefined = true;
            mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
            mFirstColFont.Color.Undefined = true;
            mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
            mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
            mTextFont.Color.RGB = RgbToInt(0, 0, 0);
            mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
            mFirstRowFillFormat.Undefined = true;
            mBandedFirstCol = true;
            // The line under the first row stays defined with a width of 2, and only its colour is
            // marked undefined. The other border groups are marked undefined rather than set
            // invisible.
            mBorders.FirstRowBottom.Undefined = false;
            mBorders.FirstRowBottom.Color.Undefined = true;
            mBorders.FirstRowBottom.Width = 2;
            mBorders.FirstRowRight.Undefined = true;
            mBorders.FirstColRight.Undefined = true;
            mBorders.NormalCell.Undefined = true;
        }
    }
    #endregion

    #region Medium Styles
    /// <summary>
    /// MediumStyle3
    /// </summary>
    /// <remarks>
    /// {8EC20E35-A176-4012-BC5E-935CFFF8708E}
    /// {6E25E649-3F16-4E02-A733-19D2CDBF48F0}
    /// {85BE263C-DBD7-4A20-BB59-AAB30ACAA65A}
    /// {EB344D84-9AFB-497E-A393-DC336BA19D2E}
    /// {EB9631B5-78F2-41C9-869B-9F39066F8104}
    /// {74C1A8A3-306A-4EB7-A6B1-4F7E0EB9C5D6}
    /// {2A488322-F2BA-4B5B-9748-0D474271808F}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{8EC20E35-A176-4012-BC5E-935CFFF8708E}")]
    [StyleId("{6E25E649-3F16-4E02-A733-19D2CDBF48F0}")]
    [StyleId("{85BE263C-DBD7-4A20-BB59-AAB30ACAA65A}")]
    [StyleId("{EB344D84-9AFB-497E-A393-DC336BA19D2E}")]
    [StyleId("{EB9631B5-78F2-41C9-869B-9F39066F8104}")]
    [StyleId("{74C1A8A3-306A-4EB7-A6B1-4F7E0EB9C5D6}")]
    [StyleId("{2A488322-F2BA-4B5B-9748-0D474271808F}")]
    public class MediumStyle3 : DefaultStyle
    {

        public MediumStyle3(string iId)
            : base(iId)
		{
			mIds = new List<string>(new string[] { "{8EC20E35-A176-4012-BC5E-935CFFF8708E}",
                                                   "{6E25E649-3F16-4E02-A733-19D2CDBF48F0}",
                                                   "{85BE263C-DBD7-4A20-BB59-AAB30ACAA65A}",
                                                   "{EB344D84-9AFB-497E-A393-DC336BA19D2E}",
                                                   "{EB9631B5-78F2-41C9-869B-9F39066F8104}",
                                                   "{74C1A8A3-306A-4EB7-A6B1-4F7E0EB9C5D6}",
                                                   "{2A488322-F2BA-4B5B-9748-0D474271808F}"
                                                    }
                                );
			// Marks each font and its colour as defined, alongside setting the values.
			mFirstRowFont.Undefined = false;
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstRowFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstRowFont.Color.Undefined = false;
			mFirstColFont.Undefined = false;
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstColFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstColFont.Color.Undefined = false;
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			mBorders.FirstRowBottom.Color.RGB = RgbToInt(0, 0, 0);
			mBorders.FirstRowBottom.Width = 2;
			// The first-row right and first-column right borders are undefined, and normal cell
			// borders are hidden.
			mBorders.FirstRowRight.Undefined = true;
			mBorders.FirstColRight.Undefined = true;
			mBorders.NormalCell.Visible = false;
		}
    }
    
    /// <summary>
    /// medium style2
    /// </summary>
    /// <remarks>
    /// {073A0DAA-6AF3-43AB-8588-CEC1D06C72B9}
    ///{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}
    ///{21E4AEA4-8DFA-4A89-87EB-49C32662AFE0}
    ///{F5AB1C69-6EDB-4FF4-983F-18BD219EF322}
    ///{00A15C55-8517-42AA-B614-E9B94910E393}
    ///{7DF18680-E054-41AD-8BC1-D1AEF772440D}
    ///{93296810-A885-4BE3-A3E7-6D5BEEA58F35}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{073A0DAA-6AF3-43AB-8588-CEC1D06C72B9}")]
    [StyleId("{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}")]
    [StyleId("{21E4AEA4-8DFA-4A89-87EB-49C32662AFE0}")]
    [StyleId("{F5AB1C69-6EDB-4FF4-983F-18BD219EF322}")]
    [StyleId("{00A15C55-8517-42AA-B614-E9B94910E393}")]
    [StyleId("{7DF18680-E054-41AD-8BC1-D1AEF772440D}")]
    [StyleId("{93296810-A885-4BE3-A3E7-6D5BEEA58F35}")]
    public class MediumStyle2 : DefaultStyle
    {

        /// <summary>
        /// Uses white borders throughout: 3 wide under the first row, and 1 wide right of the first
        /// column and around normal cells, each set explicitly visible. mBandedFirstCol is not set,
        /// so it stays false.
        /// </summary>
        public MediumStyle2(string iId)
            : base(iId)
		{
			mIds = new List<string>(new string[] { "{073A0DAA-6AF3-43AB-8588-CEC1D06C72B9}",
                                                   "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}",
                                                   "{21E4AEA4-8DFA-4A89-87EB-49C32662AFE0}",
                                                   "{F5AB1C69-6EDB-4FF4-983F-18BD219EF322}",
                                                   "{00A15C55-8517-42AA-B614-E9B94910E393}",
                                                   "{7DF18680-E054-41AD-8BC1-D1AEF772440D}",
                                                   "{93296810-A885-4BE3-A3E7-6D5BEEA58F35}"
                                                    }
                                );
			mFirstRowFont.Undefined = false;
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstRowFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstRowFont.Color.Undefined = false;
			mFirstColFont.Undefined = false;
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstColFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstColFont.Color.Undefined = false;
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			mBorders.FirstRowBottom.Width = 3;
			mBorders.FirstRowBottom.Color.RGB = RgbToInt(255, 255, 255);
			mBorders.FirstRowBottom.Visible = true;
			// RgbToInt(255, 255, 255) gives 16777215 for each of these white borders.
			mBorders.FirstColRight.Width = 1;
			mBorders.FirstColRight.Color.RGB = RgbToInt(255, 255, 255);
			mBorders.FirstColRight.Visible = true;
			mBorders.NormalCell.Width = 1;
			mBorders.NormalCell.Color.RGB = RgbToInt(255, 255, 255);
			mBorders.NormalCell.Visible = true;
		}
    }

    /// <summary>
    /// medium stye1
    /// </summary>
    /// <remarks>
    /// {793D81CF-94F2-401A-BA57-92F5A7B2D0C5}
    /// {B301B821-A1FF-4177-AEE7-76D212191A09}
    /// {9DCAF9ED-07DC-4A11-8D7F-57B35C25682E}
    /// {1FECB4D8-DB02-4DC6-A0A2-4F2EBAE1DC90}
    /// {1E171933-4619-4E11-9A3F-F7608DF75F80}
    /// {FABFCF23-3B69-468F-B69F-88F6DE6A72F2}
    /// {10A1B5D5-9B99-4C35-A422-299274C87663}
    /// </remarks>
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    [StyleId("{793D81CF-94F2-401A-BA57-92F5A7B2D0C5}")]
    [StyleId("{B301B821-A1FF-4177-AEE7-76D212191A09}")]
    [StyleId("{9DCAF9ED-07DC-4A11-8D7F-57B35C25682E}")]
    [StyleId("{1FECB4D8-DB02-4DC6-A0A2-4F2EBAE1DC90}")]
    [StyleId("{1E171933-4619-4E11-9A3F-F7608DF75F80}")]
    [StyleId("{FABFCF23-3B69-468F-B69F-88F6DE6A72F2}")]
    [StyleId("{10A1B5D5-9B99-4C35-A422-299274C87663}")]
    public class MediumStyle1 : DefaultStyle
    {
        /// <summary>
        /// initiliaze style with refereence and type
        /// </summary>
        /// <param name="iId">reference of new style</param>
        public MediumStyle1(string iId)
            : base(iId)
		{
			// Shares MediumStyle2's white bold first row. It differs in having black first-column
			// text, a banded first column, undefined first-row and normal-cell borders, and a
			// hidden border right of the first column.
			mIds =
					 new List<string>(new string[] { "{793D81CF-94F2-401A-BA57-92F5A7B2D0C5}",
												  "{B301B821-A1FF-4177-AEE7-76D212191A09}",
												  "{9DCAF9ED-07DC-4A11-8D7F-57B35C25682E}",
												  "{1FECB4D8-DB02-4DC6-A0A2-4F2EBAE1DC90}",
												  "{1E171933-4619-4E11-9A3F-F7608DF75F80}",
												  "{FABFCF23-3B69-468F-B69F-88F6DE6A72F2}",
												  "{10A1B5D5-9B99-4C35-A422-299274C87663}"
												  }
									  );
			mFirstRowFont.Undefined = false;
			mFirstRowFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			mFirstRowFont.Color.RGB = RgbToInt(255, 255, 255);
			mFirstRowFont.Color.Undefined = false;
			mFirstColFont.Undefined = false;
			mFirstColFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue;
			// The first column text is black (0), unlike MediumStyle2 and MediumStyle3, which use
			// white here.
			mFirstColFont.Color.RGB = RgbToInt(0, 0, 0);
			mFirstColFont.Color.Undefined = false;
			mTextFont = new BiShared07Addin.pptwrap.PaPptStyleFont();
			mTextFont.Color.RGB = RgbToInt(0, 0, 0);
			mTextFont.Bold = dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoFalse;
			mBandedFirstCol = true;
			mBorders.FirstRowRight.Undefined = true;
			mBorders.FirstRowBottom.Undefined = true;
			mBorders.FirstColRight.Visible = false;
			mBorders.NormalCell.Undefined = true;
		}
    }
    #endregion
}
