/*
 * Builds and caches the format strings a grid uses for numbers, dates, time spans and indented
 * hierarchy labels, using the session culture and the UI configuration. The constructor reads the
 * configuration flags once and takes the separators from the culture. Init then fills every lookup
 * list, so it must run before any getter that indexes those lists; running it again clears and
 * rebuilds them with the separators and symbols current at that moment. The row and column
 * hierarchy getters clamp a level into 0..100 and pick a precomputed string by drill state, so
 * nothing is built per cell. .NET date patterns are translated character by character into Excel
 * format codes, using either fixed English symbols or the settable local ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.common.Configuration;
using System.Globalization;
using System.Text.RegularExpressions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.formatter.impl.csharp;

namespace dramevel.ip.bi.pioneer.core.utils
{

    /// <summary>
    /// Holds one precomputed list per hierarchy variant, each indexed by level once Init has filled
    /// it.
    /// </summary>
    public class CrFormatHelper
    {
        /// <summary>
        /// Number format lists hold entries for 0 through 14 decimals, 15 entries in all.
        /// </summary>
        private const int mcMaxDecimals = 14;
        /// <summary>
        /// Hierarchy lists hold levels 0 through 100, 101 entries; getters clamp any larger level
        /// to 100.
        /// </summary>
        private const int mcMaxHierLevel = 100;
        
        /// <summary>
        /// Each deeper hierarchy level adds this two-space step in front of the node symbol or leaf
        /// indent.
        /// </summary>
        private const string mcHierLevel = "  ";
        /// <summary>
        /// Leaves get this four-space block instead of an expand or collapse symbol.
        /// </summary>
        private const string mcHierLeaf = "    ";
        /// <summary>
        /// Single space between a symbol or leaf indent and the cell text; Init also compares the
        /// trimmed thousands separator against its trimmed form, which is empty.
        /// </summary>
        private const string mcHierTextPadding = " ";

        private const string mcColHierTextPadding = " ";

        // Advanced hierarchy settings
        private String mcHierExpanded = "[-]";
        /// <summary>
        /// These row defaults, and the paddings beside them, are overwritten by Init with unescaped
        /// configuration values when advanced settings are on.
        /// </summary>
        private String mcHierCollapsed = "[+]";
        private String mcHierExpandedPadding = "    ";
        private String mcHierCollapsedPadding = "     ";

        /// <summary>
        /// Column counterparts of the row symbols and paddings, replaced the same way in advanced
        /// mode.
        /// </summary>
        private String mcColHierExpanded = "[-]";
        private String mcColHierCollapsed = "[+]";
        private String mcColHierExpandedPadding = "     ";
        private String mcColHierCollapsedPadding = "      ";

        /// <summary>
        /// Both flags are read once in the constructor, and Init and the padding getters branch on
        /// them, so a configuration change needs a new instance.
        /// </summary>
        private bool mUseAdvancedHierarchySettings = false;
        private bool mWrapHierarchyNodesInColumns = false;

        /// <summary>
        /// English format letters and separators used by TranslateToEnglishExcelDateFormat; the
        /// settable fields below start with the same values.
        /// </summary>
        private const string mcEnDaySymbol = "d";
        private const string mcEnMonthSymbol = "M"; 
        private const string mcEnYearSymbol = "y"; 
        private const string mcEnMinuteSymbol = "m"; 
        private const string mcEnHourSymbol = "H";
        private const string mcEnSecondSymbol = "s"; 
        private const string mcEnTimeSeparator = ":"; 
        private const string mcEnDateSeparator = "/"; 

        /// <summary>
        /// Local symbols used by TranslateToLocaleExcelDateFormat; set them before Init, because
        /// Init translates the grid date pattern with them only once.
        /// </summary>
        private String mDaySymbol = mcEnDaySymbol;
        private String mMonthSymbol = mcEnMonthSymbol;
        private String mYearSymbol = mcEnYearSymbol;
        private String mHourSymbol = mcEnHourSymbol;
        private String mMinuteSymbol = mcEnMinuteSymbol;
        private String mSecondSymbol = mcEnSecondSymbol;
        private String mTimeSeparator = mcEnTimeSeparator;
        private String mDateSeparator = mcEnDateSeparator;

        /// <summary>
        /// Index n holds the number format with n decimals.
        /// </summary>
        List<String> mNumberFormats;
        /// <summary>
        /// Row hierarchy formats per level: leaf, collapsed, expanded, and a variant with only
        /// indentation for when nodes are not shown.
        /// </summary>
        List<String> mHierLeafFormats;
        List<String> mHierCollapsedFormats;
        List<String> mHierExpandedFormats;
        List<String> mHierLevelsNoNodes;
        /// <summary>
        /// Padding-only strings per level, allocated and filled only in advanced mode; otherwise
        /// these fields stay null.
        /// </summary>
        List<String> mHierLeafesPadding;
        List<String> mHierCollapsedPadding;
        List<String> mHierExpandedPadding;

        /// <summary>
        /// Column hierarchy formats, built like the row ones, but with line breaks instead of
        /// spaces when wrapping is configured.
        /// </summary>
        List<String> mColHierLeafFormats;
        List<String> mColHierCollapsedFormats;
        List<String> mColHierExpandedFormats;
        List<String> mColHierLevelsNoNodes;
        List<String> mColHierLeafesPadding;
        List<String> mColHierCollapsedPadding;
        List<String> mColHierExpandedPadding;

        String mDefaultNumberFormat;
        /// <summary>
        /// Session culture for formats, plus en-US as a fixed English culture.
        /// </summary>
        private CultureInfo mCultureInfo;
        private CultureInfo mCultureInfoEn;

        /// <summary>
        /// Assigned only in Init; the Excel fields hold the Excel-code counterparts of the
        /// .NET-style patterns.
        /// </summary>
        String mBicsTimeSpanFormat;
        String mExcelTimeSpanFormat;
        String mBicsGridDateFormat;
        String mExcelGridDateFormat;
        String mBicsTimeSpanInitialValue;

        protected UiCommonConfiguration pUiCommonConfiguration;
        protected bool mInitCalled = false;

        /// <summary>
        /// Allocates the lists with capacity for every level and takes the separators from the
        /// culture, but fills no list; Init does that.
        /// </summary>
        public CrFormatHelper()
        {
            pUiCommonConfiguration = new UiCommonConfiguration();
            mUseAdvancedHierarchySettings = pUiCommonConfiguration.UseAdvancedHierarchySettings.Value;
            mWrapHierarchyNodesInColumns = pUiCommonConfiguration.WrapHierarchyNodesInColumns.Value;

            mNumberFormats = new List<String>(mcMaxDecimals + 1);
            mHierLeafFormats = new List<String>(mcMaxHierLevel + 1);
            mHierCollapsedFormats = new List<String>(mcMaxHierLevel + 1);
            mHierExpandedFormats = new List<String>(mcMaxHierLevel + 1);
            mHierLevelsNoNodes = new List<String>(mcMaxHierLevel + 1);

            // Padding lists exist only in advanced mode, and every later use of them is guarded by
            // the same flag.
            if (mUseAdvancedHierarchySettings)
            {
                mHierLeafesPadding = new List<String>(mcMaxHierLevel + 1);
                mHierCollapsedPadding = new List<String>(mcMaxHierLevel + 1);
                mHierExpandedPadding = new List<String>(mcMaxHierLevel + 1);
            }

            mColHierLeafFormats = new List<String>(mcMaxHierLevel + 1);
            mColHierCollapsedFormats = new List<String>(mcMaxHierLevel + 1);
            mColHierExpandedFormats = new List<String>(mcMaxHierLevel + 1);
            mColHierLevelsNoNodes = new List<String>(mcMaxHierLevel + 1);

            if (mUseAdvancedHierarchySettings)
            {
                mColHierLeafesPadding = new List<String>(mcMaxHierLevel + 1);
                mColHierCollapsedPadding = new List<String>(mcMaxHierLevel + 1);
                mColHierExpandedPadding = new List<String>(mcMaxHierLevel + 1);
            }

            // If the session culture is null here, GetCultureInfo below stores en-US in
            // mCultureInfo, so the list separator read afterwards comes from that same culture.
            mCultureInfo = CrSession.Instance.OriginalCultureInfo;
            mCultureInfoEn = CultureInfo.GetCultureInfo("en-US");

            // These separators seed the properties below; setting the properties later changes the
            // number formats only after Init runs again.
            NumberFormatInfo lLocaleNumberInfo = GetCultureInfo().NumberFormat;
            if (lLocaleNumberInfo == null)
            {
                lLocaleNumberInfo = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            }
            mDecimalSeparator = lLocaleNumberInfo.NumberDecimalSeparator;
            mThousandsSeparator = lLocaleNumberInfo.NumberGroupSeparator;

            mListSeparator = mCultureInfo.TextInfo.ListSeparator;
        }

        /*
	     * Init this helper (with the current Application settings!)
	     * E.g. ListSeparator maybe changes dynamically and can NOT be initialized in the constructor
	     */
        public void Init()
        {
            // Within Init, the grid date format is translated with the local symbols as they are
            // now, and the number formats use the current separator properties.
            mInitCalled = true;

            // Clearing before refilling keeps index n equal to n decimals or level n when Init
            // runs more than once.
            mNumberFormats.Clear();
            mHierLeafFormats.Clear();
            mHierExpandedFormats.Clear();
            mHierCollapsedFormats.Clear();
            mHierLevelsNoNodes.Clear();

            mColHierLeafFormats.Clear();
            mColHierExpandedFormats.Clear();
            mColHierCollapsedFormats.Clear();
            mColHierLevelsNoNodes.Clear();

            if (mUseAdvancedHierarchySettings)
            {
                // Get symbols for hierarchy expand and collapse
                mcHierExpanded = Regex.Unescape(pUiCommonConfiguration.HierarchyCollapseSymbolRows.Value);
                mcHierCollapsed = Regex.Unescape(pUiCommonConfiguration.HierarchyExpandSymbolRows.Value);

                mcColHierExpanded = Regex.Unescape(pUiCommonConfiguration.HierarchyCollapseSymbolCols.Value);
                mcColHierCollapsed = Regex.Unescape(pUiCommonConfiguration.HierarchyExpandSymbolCols.Value);

                // Get padding for hierarchy expand and collapse
                mcHierExpandedPadding = Regex.Unescape(pUiCommonConfiguration.HierarchyCollapsePaddingRows.Value);
                mcHierCollapsedPadding = Regex.Unescape(pUiCommonConfiguration.HierarchyExpandPaddingRows.Value);

                mcColHierExpandedPadding = Regex.Unescape(pUiCommonConfiguration.HierarchyCollapsePaddingCols.Value);
                mcColHierCollapsedPadding = Regex.Unescape(pUiCommonConfiguration.HierarchyExpandPaddingCols.Value);

                // Clear all old stored paddings
                mHierCollapsedPadding.Clear();
                // These lists exist only in advanced mode, which is why they are cleared inside
                // this branch.
                mHierExpandedPadding.Clear();
                mHierLeafesPadding.Clear();
                mColHierCollapsedPadding.Clear();
                mColHierExpandedPadding.Clear();
                mColHierLeafesPadding.Clear();
            }
            // Fixed patterns: .NET H shows the hour of day 0..23, while Excel [h] shows total
            // elapsed hours beyond 24.
            mBicsTimeSpanFormat = "H:mm:ss";
            mExcelTimeSpanFormat = "[h]:mm:ss";
            mBicsTimeSpanInitialValue = "0:0:0";

            // Both grid date formats come from the culture's short date pattern; for en-US that is
            // M/d/yyyy, which the default symbols translate unchanged.
            mBicsGridDateFormat = mCultureInfo.DateTimeFormat.ShortDatePattern;
            mExcelGridDateFormat = TranslateToLocaleExcelDateFormat(mCultureInfo.DateTimeFormat.ShortDatePattern);

            // Fill Numberformats
            StringBuilder SBNumberFormat = new StringBuilder("#");
            // The builder starts with #, so the group separator lands between # and ##0, giving
            // #,##0 for a comma; an empty separator adds nothing and entry 0 becomes ###0.
            if (!String.IsNullOrEmpty(mThousandsSeparator))
            {
                // A separator that trims to empty, such as a space or a non-breaking space, is
                // replaced by a plain space, so such a culture gets # ##0.
                if (mThousandsSeparator.Trim().Equals(mcHierTextPadding.Trim()))
                {
                    // Work around:
                    // Because of the SkinParser which trims all textFormat attributes spaces has to be added in a special way.
                    // Spaces around double quotes will be removed.
                   /*
                    *  "#, ##0.00" >parsed into format parsable from .net >> "#. ##0.00"
                    *  "#.##0.00" >parsed into format parsable from .net >> "#,##0.00«
                    *  "# ##0.00" >parsed into format parsable from .net >> "#"" "";
                    */ 
                    SBNumberFormat.Append((String)(mcHierTextPadding));
                }
                else
                {
                    // If the SKIN contains older formats e.g. "#.##0.00", or the client uses different separators, .net is not able to parse this format.
                    // In this case, simply use the separators from the client
                    SBNumberFormat.Append(mThousandsSeparator);
                }
            }

            SBNumberFormat.Append("##0");
            mNumberFormats.Add(SBNumberFormat.ToString());

            // The decimal separator is appended once and each loop pass adds one 0, so with a
            // period entry 2 is #,##0.00 and entry 14 ends in fourteen zeros.
            SBNumberFormat.Append(mDecimalSeparator);

            for (int i = 1; i <= mcMaxDecimals; i++)
            {
                SBNumberFormat.Append("0");
                mNumberFormats.Add(SBNumberFormat.ToString());
            }
            // Used for out-of-range decimals: entry 8, for example #,##0.00000000.
            mDefaultNumberFormat = mNumberFormats[8];

            // Fill hierarchy formats
            StringBuilder SBLeafFormat = new StringBuilder("\"" + mcHierLeaf + mcHierTextPadding + "\"@");
            // Each format is a quoted literal prefix followed by @, the text placeholder; with
            // defaults the level-0 expanded format is a quote, [-], a space, a quote and @.
            StringBuilder SBExpandedFormat = new StringBuilder("\"" + mcHierExpanded + mcHierTextPadding + "\"@");
            StringBuilder SBCollapsedFormat = new StringBuilder("\"" + mcHierCollapsed + mcHierTextPadding + "\"@");
            // Without nodes, level 0 has an empty prefix and deeper levels have only indentation.
            StringBuilder SBLevelNoNodesFormat = new StringBuilder("\"\"@");
            mHierLeafFormats.Add(SBLeafFormat.ToString());
            mHierExpandedFormats.Add(SBExpandedFormat.ToString());
            mHierCollapsedFormats.Add(SBCollapsedFormat.ToString());
            mHierLevelsNoNodes.Add(SBLevelNoNodesFormat.ToString());

            // These stay empty builders when advanced settings are off; the loop below touches
            // them only under the same flag.
            StringBuilder SBLeafPadding = new StringBuilder();
            StringBuilder SBCollapsedPadding = new StringBuilder();
            StringBuilder SBExpandedPadding = new StringBuilder();

            if (mUseAdvancedHierarchySettings)
            {
                // Paddings are plain text without quotes or @, so the loop inserts indentation at
                // index 0 rather than after an opening quote.
                SBLeafPadding = new StringBuilder(mcHierLeaf + mcHierTextPadding);
                SBCollapsedPadding = new StringBuilder(mcHierCollapsedPadding + mcHierTextPadding);
                SBExpandedPadding = new StringBuilder(mcHierExpandedPadding + mcHierTextPadding);

                mHierLeafesPadding.Add(SBLeafPadding.ToString());
                mHierCollapsedPadding.Add(SBCollapsedPadding.ToString());
                mHierExpandedPadding.Add(SBExpandedPadding.ToString());
            }

            // Each pass inserts two spaces right after the opening quote, so indentation lands
            // before the symbol: the level-0 leaf prefix has 5 spaces, level 1 has 7, level n has
            // 5 + 2n.
            for (int i = 1; i <= mcMaxHierLevel; i++)
            {
                SBLeafFormat.Insert(1, mcHierLevel);
                SBExpandedFormat.Insert(1, mcHierLevel);
                SBCollapsedFormat.Insert(1, mcHierLevel);
                SBLevelNoNodesFormat.Insert(1, mcHierLevel);

                mHierLeafFormats.Add(SBLeafFormat.ToString());
                mHierExpandedFormats.Add(SBExpandedFormat.ToString());
                mHierCollapsedFormats.Add(SBCollapsedFormat.ToString());
                mHierLevelsNoNodes.Add(SBLevelNoNodesFormat.ToString());

                if (mUseAdvancedHierarchySettings)
                {
                    SBLeafPadding.Insert(0, mcHierLevel);
                    SBCollapsedPadding.Insert(0, mcHierLevel);
                    SBExpandedPadding.Insert(0, mcHierLevel);

                    mHierLeafesPadding.Add(SBLeafPadding.ToString());
                    mHierCollapsedPadding.Add(SBCollapsedPadding.ToString());
                    mHierExpandedPadding.Add(SBExpandedPadding.ToString());
                }
            }

            // Fill column hierarchy formats
            StringBuilder SBColLeafFormat;
            // In wrap mode leaves get no leaf indent, and each level adds a line break instead of
            // two spaces, so a level-3 column header starts with three line breaks before its
            // symbol.
            if (mWrapHierarchyNodesInColumns)
            {
                SBColLeafFormat = new StringBuilder("\"\"@");
            }
            else
            {
                SBColLeafFormat = new StringBuilder("\"" + mcHierLeaf + mcHierTextPadding + "\"@");
            }
            // Column formats use the column symbols but the same text padding and leaf indent as
            // the rows.
            StringBuilder SBColExpandedFormat = new StringBuilder("\"" + mcColHierExpanded + mcHierTextPadding + "\"@");
            StringBuilder SBColCollapsedFormat = new StringBuilder("\"" + mcColHierCollapsed + mcHierTextPadding + "\"@");
            StringBuilder SBColLevelNoNodesFormat = new StringBuilder("\"\"@");
            mColHierLeafFormats.Add(SBColLeafFormat.ToString());
            mColHierExpandedFormats.Add(SBColExpandedFormat.ToString());
            mColHierCollapsedFormats.Add(SBColCollapsedFormat.ToString());
            mColHierLevelsNoNodes.Add(SBColLevelNoNodesFormat.ToString());

            StringBuilder SBColLeafPadding = new StringBuilder();
            StringBuilder SBColCollapsedPadding = new StringBuilder();
            StringBuilder SBColExpandedPadding = new StringBuilder();

            if (mUseAdvancedHierarchySettings)
            {
                // In wrap mode the leaf padding stays empty, matching the empty leaf prefix.
                if (!mWrapHierarchyNodesInColumns)
                {
                    SBColLeafPadding = new StringBuilder(mcHierLeaf + mcHierTextPadding);
                }
                SBColCollapsedPadding = new StringBuilder(mcColHierCollapsedPadding + mcHierTextPadding);
                SBColExpandedPadding = new StringBuilder(mcColHierExpandedPadding + mcHierTextPadding);

                mColHierLeafesPadding.Add(SBColLeafPadding.ToString());
                mColHierCollapsedPadding.Add(SBColCollapsedPadding.ToString());
                mColHierExpandedPadding.Add(SBColExpandedPadding.ToString());
            }

            for (int i = 1; i <= mcMaxHierLevel; i++)
            {
                if (mWrapHierarchyNodesInColumns)
                {
                    SBColLeafFormat.Insert(1, Environment.NewLine);
                    SBColExpandedFormat.Insert(1, Environment.NewLine);
                    SBColCollapsedFormat.Insert(1, Environment.NewLine);
                    SBColLevelNoNodesFormat.Insert(1, Environment.NewLine);
                }
                else
                {
                    SBColLeafFormat.Insert(1, mcHierLevel);
                    SBColExpandedFormat.Insert(1, mcHierLevel);
                    SBColCollapsedFormat.Insert(1, mcHierLevel);
                    SBColLevelNoNodesFormat.Insert(1, mcHierLevel);
                }

                mColHierLeafFormats.Add(SBColLeafFormat.ToString());
                mColHierExpandedFormats.Add(SBColExpandedFormat.ToString());
                mColHierCollapsedFormats.Add(SBColCollapsedFormat.ToString());
                mColHierLevelsNoNodes.Add(SBColLevelNoNodesFormat.ToString());

                // Unlike the row paddings, the column paddings get no indentation per level: every
                // level stores the level-0 string.
                if (mUseAdvancedHierarchySettings)
                {
                    mColHierLeafesPadding.Add(SBColLeafPadding.ToString());
                    mColHierCollapsedPadding.Add(SBColCollapsedPadding.ToString());
                    mColHierExpandedPadding.Add(SBColExpandedPadding.ToString());
                }
            }

        }

        /// <summary>
        /// Restores the session culture when the field is null and falls back to en-US when the
        /// session has none, so the result is not null.
        /// </summary>
        public CultureInfo GetCultureInfo()
        {
           
            if (mCultureInfo == null)
            {
               mCultureInfo = CrSession.Instance.OriginalCultureInfo;
               if (mCultureInfo == null)
               {
                   mCultureInfo = CultureInfo.GetCultureInfo("en-US");
               }
            }
            return mCultureInfo;
      
        }

        /// <summary>
        /// Returns entry n for 0..14 decimals; with comma and period separators, 2 gives #,##0.00,
        /// while -1 or 20 gives the eight-decimal default. Before Init the list is empty, so an
        /// in-range call throws ArgumentOutOfRangeException and an out-of-range call returns null.
        /// </summary>
        public String getNumberFormat(int iDecimals)
        {
            if ((iDecimals >= 0) && (iDecimals <= mcMaxDecimals))
            {
                return mNumberFormats[(int)iDecimals];
            }
            else
            {
                return mDefaultNumberFormat;
            }
        }

        /// <summary>
        /// Read by Init when building number formats; a change has no effect on the cached formats
        /// until Init runs again.
        /// </summary>
        private String mDecimalSeparator;

        public virtual String DecimalSeparator
        {
            set
            {
                mDecimalSeparator = value;
            }
            get
            {
                return mDecimalSeparator;
            }
        }


        private String mThousandsSeparator;

        public virtual String ThousandsSeparator
        {
            set
            {
                mThousandsSeparator = value;
            }
            get
            {
                return mThousandsSeparator;
            }
        }


        private bool mUseSystemSeparators;

        public virtual bool UseSystemSeparators
        {
            set
            {
                mUseSystemSeparators = value;
            }
            get
            {
                return mUseSystemSeparators;
            }
        }


        /// <summary>
        /// Initialized from the culture's TextInfo.ListSeparator in the constructor.
        /// </summary>
        private String mListSeparator;

        public virtual String ListSeparator
        {
            set
            {
                mListSeparator = value;
            }
            get
            {
                return mListSeparator;
            }
        }


        public String DaySymbol
        {
            set
            {
                mDaySymbol = value;
            }
            get
            {
                return mDaySymbol;
            }
        }


        public String MonthSymbol
        {
            set
            {
                mMonthSymbol = value;
            }
            get
            {
                return mMonthSymbol;
            }
        }



        public String YearSymbol
        {
            set
            {
                mYearSymbol = value;
            }
            get
            {
                return mYearSymbol;
            }
        }



        public String HourSymbol
        {
            set
            {
                mHourSymbol = value;
            }
            get
            {
                return mcEnHourSymbol;
            }
        }


        public String MinuteSymbol
        {
            set
            {
                mMinuteSymbol = value;
            }
            get
            {
                return mMinuteSymbol;
            }
        }


        public String SecondSymbol
        {
            set
            {
                mSecondSymbol = value;
            }
            get
            {
                return mSecondSymbol;
            }
        }


        public String TimeSeparator
        {
            set
            {
                mTimeSeparator = value;
            }
            get
            {
                return mTimeSeparator;
            }
        }


        public String DateSeparator
        {
            set
            {
                mDateSeparator = value;
            }
            get
            {
                return mDateSeparator;
            }
        }

        /// <summary>
        /// True once Init has started; callers can check it before using the list-based getters.
        /// </summary>
        public bool InitCalled
        {
            get
            {
                return mInitCalled;
            }
        }

        /// <summary>
        /// Returns null before Init, since this field and the related ones below are assigned only
        /// there.
        /// </summary>
        public String GetBicsTimeSpanFormat()
        {
            return mBicsTimeSpanFormat;
        }

        public String GetBicsTimeSpanInitialValue()
        {
            return mBicsTimeSpanInitialValue;
        }

        public String GetExcelTimeSpanFormat()
        {
            return mExcelTimeSpanFormat;
        }

        public String GetBicsGridDateFormat()
        {
            return mBicsGridDateFormat;
        }

        public String GetExcelGridDateFormat()
        {
            return mExcelGridDateFormat;
        }

        /// <summary>
        /// Returns the column padding for a level and drill state in advanced mode, and empty
        /// otherwise or when nodes are hidden. The level is clamped to 0..100, so 150 reads entry
        /// 100; before Init the lists are empty, and a call in advanced mode with nodes throws.
        /// </summary>
        public String GetColPadding(int iLevel, CrGenericDrillState iDrillState, bool iWithNodes)
        {
            if (!mUseAdvancedHierarchySettings)
            {
                return string.Empty;
            }
            int lLevel = iLevel;
            if (iLevel < 0)
            {
                lLevel = 0;
            }
            else if (iLevel > mcMaxHierLevel)
            {
                lLevel = mcMaxHierLevel;
            }

            // COLLAPSED is checked before EXPANDED; any other state, leaves included, falls
            // through to the leaf padding.
            if (iWithNodes)
            {
                if (iDrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                {
                    return mColHierCollapsedPadding[lLevel];
                }
                else if (iDrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                {
                    return mColHierExpandedPadding[lLevel];
                }
                else
                {
                    return mColHierLeafesPadding[lLevel];
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same selection as GetColPadding over the row lists, whose strings grow by two spaces per
        /// level; level 3 collapsed padding is six spaces, the configured collapsed padding, then
        /// one space.
        /// </summary>
        public String GetPadding(int iLevel, CrGenericDrillState iDrillState, bool iWithNodes)
        {
            if (!mUseAdvancedHierarchySettings)
            {
                return string.Empty;
            }
            int lLevel = iLevel;
            if (iLevel < 0)
            {
                lLevel = 0;
            }
            else if (iLevel > mcMaxHierLevel)
            {
                lLevel = mcMaxHierLevel;
            }

            if (iWithNodes)
            {
                if (iDrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                {
                    return mHierCollapsedPadding[lLevel];
                }
                else if (iDrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                {
                    return mHierExpandedPadding[lLevel];
                }
                else
                {
                    return mHierLeafesPadding[lLevel];
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Unlike the padding getters it ignores the advanced flag, because Init always fills the
        /// format lists; with defaults, level 1 without nodes gives a quote, two spaces, a quote
        /// and @.
        /// </summary>
        public String getHierFormat(int iLevel, CrGenericDrillState iDrillState, bool iWithNodes)
        {

            int lLevel = iLevel;
            if (iLevel < 0)
            {
                lLevel = 0;
            }
            else if (iLevel > mcMaxHierLevel)
            {
                lLevel = mcMaxHierLevel;
            }

            if (iWithNodes)
            {
                if (iDrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                {
                    return mHierCollapsedFormats[lLevel];
                }
                else if (iDrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                {
                    return mHierExpandedFormats[lLevel];
                }
                else
                {
                    return mHierLeafFormats[lLevel];
                }

            }
            else
            {
                return mHierLevelsNoNodes[lLevel];
            }
        }

        /// <summary>
        /// Column counterpart of getHierFormat; in wrap mode the returned prefix holds line breaks
        /// instead of spaces.
        /// </summary>
        public String getColHierFormat(int iLevel, CrGenericDrillState iDrillState, bool iWithNodes)
        {

            int lLevel = iLevel;
            if (iLevel < 0)
            {
                lLevel = 0;
            }
            else if (iLevel > mcMaxHierLevel)
            {
                lLevel = mcMaxHierLevel;
            }

            if (iWithNodes)
            {
                if (iDrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                {
                    return mColHierCollapsedFormats[lLevel];
                }
                else if (iDrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                {
                    return mColHierExpandedFormats[lLevel];
                }
                else
                {
                    return mColHierLeafFormats[lLevel];
                }

            }
            else
            {
                return mColHierLevelsNoNodes[lLevel];
            }
        }

        /// <summary>
        /// Strips the leading quote and the trailing quote and @, leaving only the literal prefix
        /// text. The default collapsed level-0 format is a quote, [+], a space, a quote and @, 7
        /// characters, so Substring(1, 4) returns [+] and the space.
        /// </summary>
        public String getHierFormatForClick(int iLevel, CrGenericDrillState iDrillState)
        {
            String lResult = getHierFormat(iLevel, iDrillState, true);
            lResult = lResult.Substring(1, (lResult.Length - 1) - 2);
            return lResult;
        }

        /// <summary>
        /// Same stripping as getHierFormatForClick, over the column format; in wrap mode the result
        /// keeps the line breaks.
        /// </summary>
        public String getColHierFormatForClick(int iLevel, CrGenericDrillState iDrillState)
        {
            String lResult = getColHierFormat(iLevel, iDrillState, true);
            lResult = lResult.Substring(1, (lResult.Length - 1) - 2);
            return lResult;
        }

        /**
          * Converts .net DateTimeFormat(shortPattern, longPattern) in Excel date format
          *
          * @param iNetDatePattern .Net DateTime format
          * @return Excel Date Format of iNetDatePattern (like d.m.yyyy)
          */
        public String TranslateToEnglishExcelDateFormat(String iNetDatePattern)
        {
            return TranslateToExcelDateFormat(iNetDatePattern, mcEnDaySymbol, mcEnHourSymbol, mcEnMinuteSymbol, mcEnMonthSymbol, mcEnSecondSymbol, mcEnYearSymbol, mcEnTimeSeparator, mcEnDateSeparator);
        }

        /**
          * Converts .net DateTimeFormat(shortPattern, longPattern) in Excel date format
          *
          * @param iNetDatePattern .Net DateTime format
          * @return Excel Date Format of iNetDatePattern (like d.m.yyyy)
          */
        public String TranslateToLocaleExcelDateFormat(String iNetDatePattern)
        {
            return TranslateToExcelDateFormat(iNetDatePattern, mDaySymbol, mHourSymbol, mMinuteSymbol, mMonthSymbol, mSecondSymbol, mYearSymbol, mTimeSeparator, mDateSeparator);
        }

        /// <summary>
        /// Walks the pattern once and maps each .NET letter to the given symbol one character at a
        /// time, so repeated letters stay repeated: dd becomes two day symbols. Unsupported
        /// specifiers are dropped, and anything unmatched, such as spaces, dots or t, is copied as
        /// is. A null pattern throws NullReferenceException on Length.
        /// </summary>
        private static String TranslateToExcelDateFormat(String iNetDatePattern, String iDaySymbol, String iHourSymbol, String iMinuteSymbol, String iMonthSymbol, String iSecondSymbol, String iYearSymbol, String iTimeSeparator, String iDateSeparator)
        {
            StringBuilder lResult = new StringBuilder();
            bool lContainsAMPM = false;  // Excel replaces h with hh => Remember if h has been given or not

            for (int i = 0; i < iNetDatePattern.Length; i++)
            {
                char lC = iNetDatePattern[i];
                switch (lC)
                {
                    case 'F':
                        //Seconds fraction not supported
                        continue;
                    case 'K':
                        //GMT not supported
                        continue;
                    case 'f':
                        //Seconds fraction(1/10) not supported
                        continue;
                    case 'g':
                        //Period/era not supported
                        continue;
                    case 'z':
                        //Time zone offset not supported
                        continue;
                    case 'd':
                        lResult.Append(iDaySymbol);
                        break;
                    case 'h':
                        lResult.Append(iHourSymbol);
                        lContainsAMPM = true;
                        break;
                    // Only the last h or H seen decides the AM/PM handling, because H resets the
                    // flag.
                    case 'H':
                        lResult.Append(iHourSymbol);
                        lContainsAMPM = false;
                        break;
                    case 'm':
                        lResult.Append(iMinuteSymbol);
                        break;
                    case 'M':
                        lResult.Append(iMonthSymbol);
                        break;
                    case 's':
                        lResult.Append(iSecondSymbol);
                        break;
                    case 'y':
                      // Counts the run of y characters and appends at most four year symbols, then
                      // moves i to the run's last y so the for-loop increment lands on the next
                      // character: yyyyy yields four symbols and consumes five characters.
                      int lanz = 0;
		              while ((i + lanz) < iNetDatePattern.Length && iNetDatePattern[i + lanz] == 'y')
		              {
			          // Excel allows a maximum of four y (year) characters
			          if (lanz < 4)
			          {
				      lResult.Append(iYearSymbol);
			          }
			          lanz++;
		              }
		              i += lanz - 1; 
                        break;
                    case ':':
                        lResult.Append(iTimeSeparator);
                        break;
                    case '/':
                        lResult.Append(iDateSeparator);
                        break;
                    case '\'':
                        // String delimiter "
                        //Excel does not support strings in date formats, so it is always changed to "
                        lResult.Append('"');
                        // Steps past the opening quote and copies up to the closing one, so 'de'
                        // becomes "de". Without a closing quote the index runs past the end and
                        // throws IndexOutOfRangeException.
                        i++;
                        while (iNetDatePattern[i] != '\'')
                        {
                            lResult.Append(iNetDatePattern[i]);
                            i++;
                        }
                        lResult.Append('"');
                        break;
                    // Other characters, such as spaces, dots, dashes and t, pass through
                    // unchanged; t is handled after the loop.
                    default:
                        lResult.Append(iNetDatePattern[i]);
                        break;
                }
            }

            String lResultStr = lResult.ToString();
            // Trace for h:mm tt with English symbols: the loop gives H:mm tt, then tt becomes
            // AM/PM, giving H:mm AM/PM. A pattern with h but no t gets a space and AM/PM appended.
            if (lContainsAMPM)
            {
                // c# produces "t(t)" for AM/PM or A/P but excel wants AM/PM or A/P
                // See http://msdn.microsoft.com/en-us/library/h0hw9ezk.aspx
		//http://office.microsoft.com/en-001/excel-help/number-format-codes-HP005199294.aspx
                if (lResultStr.Contains("tt"))
                {
                    lResultStr = lResultStr.Replace("tt", "AM/PM");
                }
                else if (lResultStr.Contains("t"))
                {
                    // A single t, as in h:mm t, becomes A/P.
                    lResultStr = lResultStr.Replace("t", "A/P");
                }
				else
                {
                    lResultStr = lResultStr + " AM/PM";
                }
            }

            return lResultStr;
        }

        /**
          * Returns the date format mask of the calendar day formatter of the BICS application
          *
          * @param iBicsApplication BICS application
          * @return BICS date format mask, or an empty string if none is available
          */
        public String GetBicsDateFormat(IApplication iBicsApplication)
        {
            if (iBicsApplication == null)
            {
                return String.Empty;
            }
            // The cast to ISessionLocale is a direct cast, so an application that does not
            // implement it throws InvalidCastException; as yields null when the formatter is not a
            // CalendarDayFormatter.
            CalendarDayFormatter lBicsFormatter = ((ISessionLocale)iBicsApplication).getCalendarDayFormatter() as CalendarDayFormatter;
            if (lBicsFormatter != null)
            {
                return lBicsFormatter.DateFormatMask;
            }
            return String.Empty;
        }

        /// <summary>
        /// These static helpers read CultureInfo.CurrentCulture of the calling thread, not the
        /// session culture the instance uses.
        /// </summary>
        public static string GetShortDatePatternOfClient()
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public static string GetLongTimePatternOfClient()
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        }

        public static string GetDateTimePatternOfClient()
        {
            // Short date, a space, then long time; for en-US this is M/d/yyyy h:mm:ss tt.
            return String.Concat(GetShortDatePatternOfClient(), " ", GetLongTimePatternOfClient());
        }

        /// <summary>
        /// Builds an Excel elapsed-time pattern with the client's time separator; a colon yields
        /// [h]:mm:ss, the same as the fixed Excel format set in Init.
        /// </summary>
        public static string GetTimeSpanPatternOfClient()
        {
            string timeseparator = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            return String.Format("[h]{0}mm{1}ss", timeseparator, timeseparator);
        }
    }


}
