/*
 * Keeps the workbook's cell styles whose names start with "SAP" in step with an in-memory
 * EaStyleSet, then turns that set into numbered runtime style lists that callers look up by index,
 * level, alert level or name. For the forced styles and for each of the member, hierarchy and
 * emphasize groups, EnsureStyles decides whether the workbook, the current set or the session's
 * default set supplies the styles, and it runs a second time when styles had to be written into
 * the workbook. Workbook protection is lifted lazily by DeactivateProtection before writes and
 * locked again at the end of EnsureStyles and Update. Update pushes a new set into the workbook
 * and can ask the user to delete extra SAP styles. UpdateStyleSetFromWorkbook copies workbook
 * formatting back into the set. The style getters read fields that only CreateRuntimeStructures
 * fills, so EnsureStyles must run before them.
 */
namespace dramevel.ip.bi.pioneer.excel.formatting
{
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models.grid.cell;
    using dramevel.ip.bi.pioneer.excel.main;
    using dramevel.ip.bi.pioneer.excel.models;
    using dramevel.ip.bi.pioneer.excel.xl;
    using DrameVel.Cof.Interfaces.Excel;
    using DrameVel.Cof.Interfaces.Excel.Protection;
    using DrameVel.Cof.Interfaces.Localisation;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    #region using

    #endregion

    // ---------------------------------------------------------------- Class ---
    /// <summary>
    /// Methods concerning Excel Styles
    /// </summary>
    public class EaStylesRuntime
    {
        // ---------------------------------------------------- Members ---

        public static bool? Debug2;

        // Index of the left border of a style
        private const int XlBorderLeft = -4131;

        /// <summary>
        /// Source of the workbook and its CofWorkbook, used for every style read, write and
        /// protection call.
        /// </summary>
        private EaModelWbApplication mModelApp;
        /// <summary>
        /// In-memory style set that EnsureStyles and Update synchronise with the workbook.
        /// CreateRuntimeStructures builds every runtime list from the names it holds at the end.
        /// </summary>
        private EaStyleSet mStyleSet;


        // The following lists serve as pointers into the mStyleSet (main lookup)
        private List<EaStyleRuntime> mMainStyles;
        /// <summary>
        /// Ten alert-level slots: index 0 is Dummy and indexes 1 to 9 are ExceptionLevel1 to
        /// ExceptionLevel9, each with its Byte set to its index.
        /// </summary>
        private List<EaStyleRuntime> mExceptionStyles;
        /// <summary>
        /// Index 0 is Dummy and index 1 is Emphasized. Index 2 is EmphasizedTotal, but only when
        /// the set contains it.
        /// </summary>
        private List<EaStyleRuntime> mEmphasisStyles;
        /// <summary>
        /// Index 0 is Dummy, indexes 1 to 6 are the plain editable, readonly and locked cell
        /// styles, and the emphasized variants present in the set follow from index 7.
        /// </summary>
        private List<EaStyleRuntime> mPlanningStyles;

        /// <summary>
        /// The single runtime fields below are the same objects stored in the lists, so a Byte
        /// assigned through a list is seen here too.
        /// </summary>
        private EaStyleRuntime mStyleDummy;
        private EaStyleRuntime mStyleDim;
        private EaStyleRuntime mStyleMember;
        private EaStyleRuntime mStyleFillCell;
        /// <summary>
        /// The X variants are null unless the set has the columns version of the style. Their
        /// getters then fall back to the plain style.
        /// </summary>
        private EaStyleRuntime mStyleMemberX;
        private EaStyleRuntime mStyleMemberTotal;
        private EaStyleRuntime mStyleMemberTotalX;
        /// <summary>
        /// Hierarchy styles for rows (mStylesHier) and columns (mStylesHierX), either one per level
        /// or an even/odd pair. The column list may be empty.
        /// </summary>
        private List<EaStyleRuntime> mStylesHier;
        private List<EaStyleRuntime> mStylesHierX;
        private EaStyleRuntime mStyleData;
        private EaStyleRuntime mStyleDataTotal;
        private EaStyleRuntime mStyleEditableDataCell;
        private EaStyleRuntime mStyleLockedDataCell;
        private EaStyleRuntime mStyleEditableDataTotalCell;
        private EaStyleRuntime mStyleLockedDataTotalCell;
        private EaStyleRuntime mStyleReadonlyDataCell;
        private EaStyleRuntime mStyleReadonlyDataTotalCell;
        /// <summary>
        /// Assigned only in CreateRuntimeStructures, and only when the set contains the Error
        /// style.
        /// </summary>
        private EaStyleRuntime mStyleError;
        /// <summary>
        /// English-to-localized and localized-to-English maps of the predefined style names, built
        /// lazily by InitStyleNames and kept for the life of the instance.
        /// </summary>
        private Dictionary<string, string> mStyleNamesEnglish;
        private Dictionary<string, string> mStyleNamesLocale;
        /// <summary>
        /// True when no level-0 hierarchy style exists, so GetHierStyle alternates between the last
        /// two entries for deep levels instead of repeating the last.
        /// </summary>
        private bool mUseEvenOddHierarchyStyles;
        /// <summary>
        /// Non-null exactly while this instance holds the workbook unlocked. It is set back to null
        /// after Lock so that the next DeactivateProtection unlocks again.
        /// </summary>
        private ICofProtectionHelper mProtectionHelper;
        /// <summary>
        /// Set only by EnsureStyles. Update reuses the last value, so it never unlocks before an
        /// EnsureStyles call has passed true.
        /// </summary>
        private bool mDoProtectionDeactivation;

        /// <summary>
        /// Shared signature of EnsureWbStyleInSet, EnsureSetStyleInWb and EnsureStyleFromDefault,
        /// so each style group can pick one strategy and apply it to all its names.
        /// </summary>
        private delegate void EnsureStyleDelegate(string iName, List<string> iSapStylesInWb, ref bool cSecondRunNecessary);


        // ------------------------------------------------------------ Constructor ---
        public EaStylesRuntime(EaModelWbApplication iApp)
        {
            // The set starts empty and takes only the default set's name. EnsureStyles fills it,
            // and Update shows the name in its delete prompt.
            mModelApp = iApp;
            mStyleSet = new EaStyleSet();
            mStyleSet.Name = EaSession.Instance.StylesManager.GetDefaultStyleSet().Name;
        }

        // ------------------------------------------------------------ Public Methods ---
        public void EnsureStyles(bool iDoProtectionDeactivation)
        {
            // Timing entries are written only when verbose logging is on, and the matching end
            // entry checks the same condition.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StartTime("EaStylesRuntime.EnsureStyles");
                CoTicker.StaticNextEntry("EaStylesRuntime.EnsureStyles START >>>> ", CoLogger.Severity.Verbose);
            }

            // Debug2 is static and re-read on every run, so all instances share the latest
            // setting. When true, ForceSingleStyle and EnsureStyleFromDefault log each style they
            // handle.
            var configuration = new DevOnlyConfiguration();
            Debug2 = configuration.DebugStyleSet.Value;

            // Cleared so that the first write in this run unlocks the workbook afresh through
            // DeactivateProtection.
            mProtectionHelper = null;
            mDoProtectionDeactivation = iDoProtectionDeactivation;

            #region ==== Get Infos about Cell Styles defined in workbook

            // Snapshot of the SAP-prefixed names now in the workbook. The ensure methods compare
            // against this list and do not refresh it when they add styles.
            var sapStylesInWb = GetSapStyleNamesInWb();
            // ---------------------------------------------------------------- pass 0 ----
            bool lSecondRunNecessary = false;
            EnsureStyleSets(sapStylesInWb, ref lSecondRunNecessary);

            // EnsureSetStyleInWb sets the flag after adding a style to the workbook, which makes
            // the snapshot stale. The names are read again and the groups are decided once more; a
            // flag set during this second run is not acted on.
            if (lSecondRunNecessary)
            {
                sapStylesInWb = GetSapStyleNamesInWb();
                lSecondRunNecessary = false;
                EnsureStyleSets(sapStylesInWb, ref lSecondRunNecessary);
            }
            // The workbook is locked again only if a write unlocked it. This happens before the
            // runtime lists are built, which need no workbook access.
            if (mDoProtectionDeactivation && mProtectionHelper != null)
            {
                mProtectionHelper.Lock();
                mProtectionHelper = null;
            }

            #endregion ==== Get Infos about Cell Styles defined in workbook ==========

            // Runs after synchronisation so that the optional runtime entries reflect the final
            // contents of mStyleSet.
            CreateRuntimeStructures();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StaticNextEntry("EaStylesRuntime.EnsureStyles FINISHED >>>>", CoLogger.Severity.Verbose);
                CoLogger.Write(CoTicker.EndTime("EaStylesRuntime.EnsureStyles") + ": SUM of EaStylesRuntime.EnsureStyles  ", CoLogger.Severity.Verbose);
            }
        }

        // ------------------------------------------------------------ Private Methods ---
        private void DeactivateProtection()
        {
            // The workbook is unlocked at most once per EnsureStyles run. The helper is kept so
            // that EnsureStyles or Update can lock it again afterwards. When iDoProtectionDeactivation is
            // false, nothing is unlocked.
            if (mDoProtectionDeactivation && mProtectionHelper == null)
            {
                // GetProtectionHelper is handed the workbook and true, and the returned helper is
                // kept in mProtectionHelper for the later Lock.
                ICofWorkbook lCofWorkbook = mModelApp.CofWorkbook;
                mProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lCofWorkbook, true);
                mProtectionHelper.Unlock();
            }
        }

        // ------------------------------------------------------------ Public Methods ---
        public void Update(EaStyleSet iStyleSet)
        {
            // ---------------------------------------------------------------- clone the new set ----

            mStyleSet = (EaStyleSet)iStyleSet.Clone();

            // ---------------------------------------------------------------- to avoid compiler complain ----

            IStyle lStyle = null;

            // ---------------------------------------------------------------- Check styles in workbook ----

            List<string> lSapStylesInWb = GetSapStyleNamesInWb();

            // Every name in the new set is written into the workbook. Names found there are
            // removed from lSapStylesInWb, so afterwards the list holds only workbook SAP styles
            // that the set lacks.
            foreach (string lName in mStyleSet.GetStyleNames())
            {
                if (lSapStylesInWb.Contains(lName))
                {
                    // Existing workbook styles are reused and overwritten in place rather than
                    // recreated.
                    lStyle = mModelApp.Workbook.Styles.GetItem(lName);
                    lSapStylesInWb.Remove(lName);
                }
                else
                {
                    // ---------------------------------------------------------------- Deactivate Protection ----

                    DeactivateProtection();

                    // ---------------------------------------------------------------- Delete Style ----

                    lStyle = mModelApp.Workbook.Styles.GetItem(lName);
                    // The SAP list only holds names starting with "SAP", so a set name without
                    // that prefix can still exist in the workbook. Such a style is deleted and
                    // added again.
                    if (lStyle != null)
                    {
                        lStyle.Delete();
                    }
                    lStyle = mModelApp.Workbook.Styles.Add(lName);
                }
                // Called before every Copy, including copies into existing styles. After the first
                // call in this method it does nothing until the helper is cleared again.
                DeactivateProtection();
                lStyle.Copy(mStyleSet.GetStyle(lName));
            }

            // delete the rest in the workbook
            if (lSapStylesInWb.Count > 0)
            {
                // Text and caption are localized with English fallbacks. {0} receives the set name
                // and {1} the leftover style names, one per line.
                string lAppName = CoLanguageOptions.GetLocalizedText("btn.xl.rbn.applyStyleSet", "Apply Style Set...");
                DialogResult lDialogResult = MessageBox.Show(CoLanguageOptions.GetLocalizedText("msg.xl.sty.delConfirm", "The following Cell Styles are not included in Style Set {0}.\r\nDo you wan't to delete them?\r\n\r\n{1}", mStyleSet.Name, string.Join("\r\n", lSapStylesInWb)), lAppName, MessageBoxButtons.YesNo);
                // Only an explicit Yes deletes. With No, the workbook keeps SAP styles that are
                // absent from the set.
                if (lDialogResult == DialogResult.Yes)
                {
                    foreach (string lName in lSapStylesInWb)
                    {
                        DeactivateProtection();
                        mModelApp.Workbook.Styles.GetItem(lName).Delete();
                    }
                }
            }

            // Relocks the workbook if any step above unlocked it, as EnsureStyles does.
            if (mDoProtectionDeactivation && mProtectionHelper != null)
            {
                mProtectionHelper.Lock();
                mProtectionHelper = null;
            }
        }

        // ------------------------------------------------------------ Public Methods ---
        public void UpdateStyleSetFromWorkbook()
        {
            // Opposite direction to Update: the formatting of each SAP-prefixed workbook style is
            // copied into the set style of the same name. Workbook styles with no match in the set
            // are ignored, and set styles missing from the workbook keep their values.
            foreach (IStyle lStyle in mModelApp.Workbook.Styles)
            {
                string lName = lStyle.Name;

                if (lName.StartsWith("SAP"))
                {
                    EaStyle lRuntimeStyle = mStyleSet.GetStyle(lName);

                    if (lRuntimeStyle != null)
                    {
                        lRuntimeStyle.Copy(lStyle);
                    }
                }
            }
        }

        // ------------------------------------------------------------ Public Methods ---
        public byte NumberOfMainStyles()
        {
            // Returns 0 before the first EnsureStyles, while mMainStyles is still null. The count
            // is cast to byte, matching the byte indexes used by GetMainStyle.
            return mMainStyles == null ? (byte)0 : (byte)mMainStyles.Count;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetMainStyle(byte iByte)
        {
            // Each main style's Byte equals its index here, so a stored Byte maps straight back to
            // its style.
            return mMainStyles[iByte];
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetHierStyle(bool iIsX, int iHierLevel)
        {
            // Columns fall back to the row list when no column hierarchy styles exist. The row
            // list always has at least one entry once CreateRuntimeStructures has run.
            List<EaStyleRuntime> lList;
            if (!iIsX)
            {
                lList = mStylesHier;
            }
            else if (mStylesHierX.Count > 0)
            {
                lList = mStylesHierX;
            }
            else
            {
                lList = mStylesHier;
            }

            // A single style serves every level. This check also keeps the even/odd branch from
            // reading index Count - 2 = -1.
            if (lList.Count == 1)
            {
                return lList[0];
            }

            if (lList.Count > iHierLevel)
            {
                return lList[iHierLevel];
            }

            // In levelled mode, levels deeper than the defined ones reuse the deepest style. For
            // example, with levels 0 to 3 defined, level 6 returns index 3.
            if (!mUseEvenOddHierarchyStyles)
            {
                return lList[lList.Count - 1];
            }

            // Even/odd mode with [HierarchyCell, HierarchyOddCell]: level 0 and level 1 are caught
            // above. Level 2 gives (2 - 1) % 2 = 1, so index 0; level 3 gives (3 - 1) % 2 = 0, so
            // index 1. Even levels therefore get the first style and odd levels the second.
            if ((iHierLevel - (lList.Count - 1)) % 2 == 0)
            {
                return lList[lList.Count - 1];
            }
            return lList[lList.Count - 2];
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetMemberStyle(bool iIsX)
        {
            // The columns variant exists only if the set held its name at the last
            // CreateRuntimeStructures. Otherwise rows and columns share mStyleMember.
            if (iIsX && mStyleMemberX != null)
            {
                return mStyleMemberX;
            }
            return mStyleMember;
        }


        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetMemberTotalStyle(bool iIsX)
        {
            if (iIsX && mStyleMemberTotalX != null)
            {
                return mStyleMemberTotalX;
            }
            return mStyleMemberTotal;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetDimStyle()
        {
            return mStyleDim;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetDataStyle()
        {
            return mStyleData;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetFillCellStyle()
        {
            return mStyleFillCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetDataTotalStyle()
        {
            return mStyleDataTotal;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetDummyStyle()
        {
            return mStyleDummy;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedStyle()
        {
            // Index 1 is always Emphasized, because CreateRuntimeStructures adds it without
            // checking the set.
            return mEmphasisStyles[1];
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedTotalStyle()
        {
            // EmphasizedTotal sits at index 2 only when the set contains it. Otherwise totals use
            // the plain emphasized style.
            return mEmphasisStyles.Count > 2 ? mEmphasisStyles[2] : mEmphasisStyles[1];
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedEditableDataCellStyle()
        {
            // This falls back to the plain editable style at index 1 when the emphasized variant
            // was not added. The getters below look up their variant by name in the same way.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedEditableDataCell, 1);
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedEditableDataTotalCellStyle()
        {
            // Fallback 2 is EditableDataTotalCell in the planning list.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedEditableDataTotalCell, 2);
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedReadonlyDataCellStyle()
        {
            // Fallback 3 is ReadonlyDataCell.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedReadonlyDataCell, 3);
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedReadonlyDataTotalCellStyle()
        {
            // Fallback 4 is ReadonlyDataTotalCell.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedReadonlyDataTotalCell, 4);
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedLockedDataCellStyle()
        {
            // Fallback 5 is LockedDataCell.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedLockedDataCell, 5);
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedLockedDataTotalCellStyle()
        {
            // Fallback 6 is LockedDataTotalCell.
            return GetPlanningStyleByName(EaStyleSet.StyleNames.EmphasizedLockedDataTotalCell, 6);
        }

        /// <summary>
        /// Searches by name because the emphasized variants have no fixed index: a missing one
        /// shifts the later ones down. The fallback index must lie in 1 to 6, the entries that
        /// always exist.
        /// </summary>
        private EaStyleRuntime GetPlanningStyleByName(string iName, int iFallback)
        {
            foreach (EaStyleRuntime lStyle in mPlanningStyles)
            {
                if (lStyle.StyleName == iName)
                {
                    return lStyle;
                }
            }
            return mPlanningStyles[iFallback];
        }

        public EaStyleRuntime GeErrorCellStyle()
        {
            // Null until a CreateRuntimeStructures run finds the Error style in the set.
            return mStyleError;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEmphasizedStyle(byte iByte)
        {
            return mEmphasisStyles[iByte];
        }

        // ------------------------------------------------------------ Public Methods ---
        public byte NumberOfEmphasizedStyles()
        {
            // Gives 2 or 3 after EnsureStyles: Dummy and Emphasized, plus EmphasizedTotal when
            // present.
            return (byte)mEmphasisStyles.Count;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetPlanningStyle(byte iByte)
        {
            // iByte equals the runtime style's Byte, which matches its position for every planning
            // entry.
            return mPlanningStyles[iByte];
        }

        // ------------------------------------------------------------ Public Methods ---
        public byte NumberOfPlanningStyles()
        {
            // At least 7 after EnsureStyles, and up to 13 when all six emphasized variants are
            // present.
            return (byte)mPlanningStyles.Count;
        }

        public EaStyleRuntime GetEditableDataCellStyle(ICrGridCell iCell)
        {
            // Emphasized cells take the emphasized planning variant, which falls back to this same
            // plain style when the variant is absent from the set. The other cell getters below
            // follow the same pattern.
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedEditableDataCellStyle();
            }
            return mStyleEditableDataCell;
        }
        

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetLockedDataCellStyle(ICrGridCell iCell)
        {
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedLockedDataCellStyle();
            }
            return mStyleLockedDataCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetEditableDataTotalCellStyle(ICrGridCell iCell)
        {
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedEditableDataTotalCellStyle();
            }
            return mStyleEditableDataTotalCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetLockedDataTotalCellStyle(ICrGridCell iCell)
        {
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedLockedDataTotalCellStyle();
            }
            return mStyleLockedDataTotalCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetReadonlyDataCellStyle(ICrGridCell iCell)
        {
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedReadonlyDataCellStyle();
            }
            return mStyleReadonlyDataCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetReadonlyDataTotalCellStyle(ICrGridCell iCell)
        {
            if (iCell.IsEmphasized)
            {
                return GetEmphasizedReadonlyDataTotalCellStyle();
            }
            return mStyleReadonlyDataTotalCell;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetExceptionStyle(byte iByte)
        {

            // Valid indexes are 0 to 9, where 0 is the Dummy entry used for no exception.
            return mExceptionStyles[iByte];
        }

        // ------------------------------------------------------------ Public Methods ---
        public byte NumberOfExceptionStyles()
        {
            return (byte)mExceptionStyles.Count;
        }

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleRuntime GetExceptionStyle(QvException.AlertLevel iAlertLevel)
        {
            // The alert levels map to the exception list as NORMAL to 0, GOOD_1..3 to 1..3,
            // CRITICAL_1..3 to 4..6 and BAD_1..3 to 7..9. For example, CRITICAL_2 gives index 5,
            // which is ExceptionLevel5. A level not listed keeps 0 and gets the Dummy style.
            int lIndex = 0;
            if (iAlertLevel.Equals(QvException.AlertLevel.NORMAL))
            {
                lIndex = 0;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_1))
            {
                lIndex = 1;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_2))
            {
                lIndex = 2;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.GOOD_3))
            {
                lIndex = 3;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_1))
            {
                lIndex = 4;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_2))
            {
                lIndex = 5;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.CRITICAL_3))
            {
                lIndex = 6;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_1))
            {
                lIndex = 7;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_2))
            {
                lIndex = 8;
            }
            else if (iAlertLevel.Equals(QvException.AlertLevel.BAD_3))
            {
                lIndex = 9;
            }
            return mExceptionStyles[lIndex];
        }
        #region ---- Private Methods ---
        /// <summary>
        /// Collects levelled hierarchy names 0, 1, 2 and so on until the first one missing from
        /// iStyles. If levels 0, 1 and 3 exist, only 0 and 1 are taken. The Byte of 0 is replaced
        /// later when CreateRuntimeStructures renumbers the main list, which holds these same
        /// objects.
        /// </summary>
        private void findAllHierLevels(bool iIsX, List<string> iStyles)
        {
            bool lFound = true;
            int lCount = 0;
            string lName = null;
            EaStyleRuntime lRuntime = null;
            List<EaStyleRuntime> lList = mStylesHier;
            if (iIsX)
            {
                lList = mStylesHierX;
            }
            while (lFound)
            {
                lName = EaStyleSet.GetLevelledVersion(EaStyleSet.StyleNames.HierarchyCell, iIsX, lCount);
                lFound = iStyles.Contains(lName);
                if (lFound)
                {
                    lRuntime = new EaStyleRuntime((byte)0, lName);
                    lList.Add(lRuntime);
                }
                lCount++;
            }
        }
        #endregion

        // ------------------------------------------------------------ Public Methods ---
        public EaStyleSet GetStyleSet()
        {
            return mStyleSet;
        }

        // ------------------------------------------------------------ Private Methods ---
        private void InitStyleNames()
        {
            // Built once per instance, so the Office language at the first call decides the
            // localized names for the whole lifetime.
            if (mStyleNamesEnglish == null)
            {
                mStyleNamesEnglish = new Dictionary<string, string>();
                mStyleNamesLocale = new Dictionary<string, string>();

                string[] lStyleNames = EaPredefinedStyleNames.GetStyleNames(LocalisationGlobals.Locale.OfficeLanguage);
                string[] lEnglish = EaPredefinedStyleNames.GetEnglishStyleNames();
                // The two arrays are read in parallel, so position i must hold the same style in
                // both. Dictionary.Add throws on a repeated key, so each array must hold distinct
                // names.
                for (int i = 0, len = lStyleNames.Length; i < len; i++)
                {
                    mStyleNamesEnglish.Add(lEnglish[i], lStyleNames[i]);
                    mStyleNamesLocale.Add(lStyleNames[i], lEnglish[i]);
                }
            }
        }

        // ------------------------------------------------------------ Public Methods ---
        public string GetLocalizedStyleName(string iEnglishStyleName)
        {
            // Null or empty input gives null. A name without a mapping is returned unchanged, for
            // example a custom style name that is not predefined.
            if (string.IsNullOrEmpty(iEnglishStyleName))
            {
                return null;
            }

            InitStyleNames();

            string lName;
            if (mStyleNamesEnglish.TryGetValue(iEnglishStyleName, out lName))
            {
                return lName;
            }

            return iEnglishStyleName;
        }

        // ------------------------------------------------------------ Public Methods ---
        public string GetEnglishStyleName(string iLocalizedStyleName)
        {
            // Reverse lookup of GetLocalizedStyleName, with the same null handling and the same
            // pass-through of unknown names.
            if (string.IsNullOrEmpty(iLocalizedStyleName))
            {
                return null;
            }

            InitStyleNames();

            string lName;
            if (mStyleNamesLocale.TryGetValue(iLocalizedStyleName, out lName))
            {
                return lName;
            }

            return iLocalizedStyleName;
        }

        
        // ------------------------------------------------------------ Public Methods ---
        public void StartRendering()
        {
        }

        // ------------------------------------------------------------ Private Methods ---
        private List<string> GetSapStyleNamesInWb()
        {
            // A new list on every call, so callers such as Update can remove entries from it
            // freely.
            List<string> lSapStylesInWb = new List<string>();
            var styles = mModelApp.Workbook?.Styles;
            // Without a workbook or a styles collection the result is empty, which makes every
            // style look absent from the workbook.
            if (styles == null)
            {
                return lSapStylesInWb;
            }
            foreach (var style in styles)
            {
                var styleName = ((IStyle)style).Name;
                // Only styles whose names start with "SAP" take part in synchronisation. The check
                // is case-sensitive.
                if (styleName.StartsWith("SAP"))
                {
                    lSapStylesInWb.Add(styleName);
                }
            }
            return lSapStylesInWb;
        }

        /// <summary>
        /// Forced styles are always made present in both set and workbook. A style found only in
        /// the workbook is copied into the set, and a style missing from the workbook is written
        /// there from the set or the default set. For Border styles, the workbook's left border and
        /// IncludeBorder override the set's values.
        /// </summary>
        private void ForceSingleStyle(string iName, List<string> iSapStylesInWb)
        {
            IStyle lWbStyle = null;
            EaStyle lSetStyle = null;
            EaStyle lDefStyle = null;
            if(Debug2==true)
                CoLogger.Write("Forcing Style: " + iName, CoLogger.Severity.Verbose, null);

            if (iSapStylesInWb.Contains(iName)) {
                // Style does exist in working WB
                lSetStyle = mStyleSet.GetStyle(iName);
                // The workbook version becomes the set version. If the lookup yields no style,
                // nothing is added.
                if (lSetStyle == null)
                {
                    lSetStyle = new EaStyle();
                    lWbStyle = mModelApp.Workbook?.Styles?.GetItem(iName);
                    if (lWbStyle != null)
                    {
                        lSetStyle.Copy(lWbStyle);
                        mStyleSet.Add(lSetStyle);
                        return;
                    }
                }
                else if (iName.StartsWith(EaStyleSet.StyleNames.Border)) {
                    // Ensure left border from working WB has priority
                    lWbStyle = mModelApp.Workbook?.Styles?.GetItem(iName);
                    // A missing LeftBorder is created first so that the workbook border can be
                    // copied into it.
                    if (lSetStyle.LeftBorder == null)
                    {
                        lSetStyle.LeftBorder = new EaBorder();
                    }
                    DeactivateProtection();
                    if (lWbStyle != null) {
                        lSetStyle.LeftBorder.Copy(lWbStyle.GetBorder(XlBorderLeft));
                        lSetStyle.IncludeBorder = lWbStyle.IncludeBorder;
                        return;
                    }
                }
            }
            else {
                // Ensure we got a style
                if(!mStyleSet.ContainStyle(iName)) {
                    lDefStyle = EaSession.Instance.StylesManager.GetDefaultStyleSet().GetStyle(iName);
                    if (lDefStyle != null ) {
                        lSetStyle =  (EaStyle)lDefStyle.Clone();
                        mStyleSet.Add(lSetStyle);
                    }
                }

                // Force existing style into working WB
                lSetStyle = mStyleSet.GetStyle(iName);
                if (lSetStyle != null)
                {
                    DeactivateProtection();
                    var lNewStyle = mModelApp.Workbook?.Styles?.Add(iName);
                    // A missing workbook or styles collection ends the method without error.
                    if (lNewStyle == null) return;
                    lNewStyle.Copy(lSetStyle);
                }
            }
        }

        /// <summary>
        /// Workbook-wins strategy: a workbook style missing from the set is copied into it, and a
        /// set style missing from the workbook is removed from the set. It never writes to the
        /// workbook, so it never requests a second run.
        /// </summary>
        private void EnsureWbStyleInSet(string iName, List<string> iSapStylesInWb, ref bool cSecondRunNecessary)
        {
            IStyle lWbStyle = null;
            EaStyle lSetStyle = null;

            if (iSapStylesInWb.Contains(iName) && !mStyleSet.ContainStyle(iName))
            {
                lWbStyle = mModelApp.Workbook.Styles.GetItem(iName);
                lSetStyle = new EaStyle();
                lSetStyle.Copy(lWbStyle);
                mStyleSet.Add(lSetStyle);
                return;
            }

            if (!iSapStylesInWb.Contains(iName) && mStyleSet.ContainStyle(iName))
            {
                mStyleSet.Delete(iName);
            }
        }

        /// <summary>
        /// Set-wins strategy: a set style missing from the workbook is added there and formatted
        /// from the set. Styles that exist on both sides are left unchanged.
        /// </summary>
        private void EnsureSetStyleInWb(string iName, List<string> iSapStylesInWb, ref bool cSecondRunNecessary)
        {
            try {
                EaStyle lRuntimeStyle = null;

                if (mStyleSet.ContainStyle(iName) && !iSapStylesInWb.Contains(iName))
                {
                    lRuntimeStyle = mStyleSet.GetStyle(iName);
                    DeactivateProtection();
                    IStyle lNewStyle = mModelApp.Workbook.Styles.Add(iName);
                    lNewStyle.Copy(lRuntimeStyle);
                    // The snapshot no longer lists this style, so EnsureStyles rereads the
                    // workbook and runs the groups again.
                    cSecondRunNecessary = true;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed so the remaining styles still get processed.
                // If Add or Copy throws, the flag stays as it was, even when the style was already
                // added.
                CoLogger.Write("Style " + iName + " could not be fully created: " + e.Message, CoLogger.Severity.Warning);
            }
        }

        /// <summary>
        /// Default strategy: fills set gaps from the session's default set, then writes the result
        /// to the workbook through EnsureSetStyleInWb.
        /// </summary>
        private void EnsureStyleFromDefault(string iName, List<string> iSapStylesInWb, ref bool cSecondRunNecessary)
        {
            EaStyle lRuntimeStyle = null;

            if (EaSession.Instance.StylesManager.GetDefaultStyleSet().ContainStyle(iName) && !mStyleSet.ContainStyle(iName))
            {
                if(Debug2==true)
                    CoLogger.Write("Add Style from Default: " + iName, CoLogger.Severity.Verbose, null);
                lRuntimeStyle = (EaStyle)EaSession.Instance.StylesManager.GetDefaultStyleSet().GetStyle(iName).Clone();
                mStyleSet.Add(lRuntimeStyle);
            }

            EnsureSetStyleInWb(iName, iSapStylesInWb, ref cSecondRunNecessary);
        }

        /// <summary>
        /// For each group, the workbook wins when it holds the complete group; otherwise the set
        /// wins when it is complete; otherwise the default set fills the gaps. Forced styles are
        /// handled first, on their own rules.
        /// </summary>
        private void EnsureStyleSets(List<string> iSapStylesInWb, ref bool cSecondRunNecessary)
        {
            EnsureStyleDelegate lFunctionEnsureStyle = null;
            // Read before the forced styles run, and used for every completeness check and for the
            // obsolete-name scan below.
            List<string> lStyleSetList = mStyleSet.GetStyleNames();

            // Setting Forced Styles
            foreach (string lStyle in EaStyleSet.StyleNames.ForcedStylesList)
            {
                ForceSingleStyle(lStyle, iSapStylesInWb);
            }

            // ---------------------------------------------------------------- member group ----

            if (EaStyleSet.IsMemberGroupComplete(iSapStylesInWb))
            {
                lFunctionEnsureStyle = EnsureWbStyleInSet;
            }
            else if (EaStyleSet.IsMemberGroupComplete(lStyleSetList))
            {
                lFunctionEnsureStyle = EnsureSetStyleInWb;
            }
            else
            {
                lFunctionEnsureStyle = EnsureStyleFromDefault;
            }

            // The four member names (rows and columns, plain and total) all use the strategy
            // chosen for the member group.
            lFunctionEnsureStyle(EaStyleSet.StyleNames.MemberCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.MemberTotalCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.MemberCell), iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.MemberTotalCell), iSapStylesInWb, ref cSecondRunNecessary);

            // ---------------------------------------------------------------- hierarchy group ----

            lFunctionEnsureStyle = null;
            List<string> lStyleList = null;
            // When the workbook wins, every name in the set that the workbook lacks is deleted
            // from the set, including names outside the hierarchy group. The deletions are
            // collected first and applied after the scan of lStyleSetList.
            if (EaStyleSet.IsHierGroupComplete(iSapStylesInWb))
            {
                lStyleList = iSapStylesInWb;
                lFunctionEnsureStyle = EnsureWbStyleInSet;
                List<string> lObsolete = new List<string>();
                foreach (string lName in lStyleSetList)
                {
                    if(!iSapStylesInWb.Contains(lName))
                        lObsolete.Add(lName);
                }
                foreach (string lName in lObsolete)
                {
                    mStyleSet.Delete(lName);
                }
            }
            else if (EaStyleSet.IsHierGroupComplete(lStyleSetList))
            {
                lStyleList = lStyleSetList;
                lFunctionEnsureStyle = EnsureSetStyleInWb;
            }
            else
            {
                // With neither side complete, the names come from the default set, so every
                // hierarchy style defined there is brought into the set and the workbook.
                lStyleList = EaSession.Instance.StylesManager.GetDefaultStyleSet().GetStyleNames();
                lFunctionEnsureStyle = EnsureStyleFromDefault; ;
            }

            foreach (string lStyle in lStyleList)
            {
                // Only names with the hierarchy prefix are ensured, whichever list supplies them.
                if (lStyle.StartsWith(EaStyleSet.StyleNames.HierGroupPrefix))
                {
                    lFunctionEnsureStyle(lStyle, iSapStylesInWb, ref cSecondRunNecessary);
                }
            }

            // ---------------------------------------------------------------- emphasize group ----

            if (EaStyleSet.IsEmphasizeGroupComplete(iSapStylesInWb))
            {
                lFunctionEnsureStyle = EnsureWbStyleInSet;
            }
            else if (EaStyleSet.IsEmphasizeGroupComplete(lStyleSetList))
            {
                lFunctionEnsureStyle = EnsureSetStyleInWb;
            }
            else
            {
                lFunctionEnsureStyle = EnsureStyleFromDefault;
            }

            // MessageText, Formula and Error follow the strategy chosen for the emphasize group,
            // although they are not part of its completeness check.
            lFunctionEnsureStyle(EaStyleSet.StyleNames.Emphasized, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedTotal, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedEditableDataCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedEditableDataTotalCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedReadonlyDataCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedReadonlyDataTotalCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedLockedDataCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.EmphasizedLockedDataTotalCell, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.MessageText, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.Formula, iSapStylesInWb, ref cSecondRunNecessary);
            lFunctionEnsureStyle(EaStyleSet.StyleNames.Error, iSapStylesInWb, ref cSecondRunNecessary);
        }


        // ------------------------------------------------------------ Private Methods ---
        // ------------------------------------------------------------------
        private void CreateRuntimeStructures()
        {
            // Every list is rebuilt from scratch, so repeated EnsureStyles calls do not pile up
            // entries.
            List<string> lStyles = mStyleSet.GetStyleNames();

            mMainStyles = new List<EaStyleRuntime>();
            mExceptionStyles = new List<EaStyleRuntime>();
            mEmphasisStyles = new List<EaStyleRuntime>();
            mPlanningStyles = new List<EaStyleRuntime>();

            mStylesHier = new List<EaStyleRuntime>();
            mStylesHierX = new List<EaStyleRuntime>();

            // Reset so that getters fall back to the plain member styles when the current set
            // lacks the columns versions.
            mStyleMemberTotalX = null;
            mStyleMemberX = null;

            EaStyleRuntime lRuntime;
            string lName;

            // The seven core main styles are added whether or not the set contains them, giving
            // fixed indexes 0 (Dummy) to 6 (DataTotalCell).
            lRuntime = mStyleDummy = new EaStyleRuntime(0, EaStyleSet.StyleNames.Dummy);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleDim = new EaStyleRuntime(0, EaStyleSet.StyleNames.DimensionCell);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleMember = new EaStyleRuntime(0, EaStyleSet.StyleNames.MemberCell);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleMemberTotal = new EaStyleRuntime(0, EaStyleSet.StyleNames.MemberTotalCell);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleData = new EaStyleRuntime(0, EaStyleSet.StyleNames.DataCell);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleFillCell = new EaStyleRuntime(0, EaStyleSet.StyleNames.GroupingFillCell);
            mMainStyles.Add(lRuntime);

            lRuntime = mStyleDataTotal = new EaStyleRuntime(0, EaStyleSet.StyleNames.DataTotalCell);
            mMainStyles.Add(lRuntime);

            lName = EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.MemberCell);
            if (lStyles.Contains(lName))
            {
                lRuntime = mStyleMemberX = new EaStyleRuntime(0, lName);
                mMainStyles.Add(lRuntime);
            }

            lName = EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.MemberTotalCell);
            if (lStyles.Contains(lName))
            {
                lRuntime = mStyleMemberTotalX = new EaStyleRuntime(0, lName);
                mMainStyles.Add(lRuntime);
            }

            // A level-0 hierarchy style switches to levelled mode for both rows and columns.
            // Otherwise even/odd mode is used, and HierarchyCell is always added as the first row
            // entry.
            if (lStyles.Contains(EaStyleSet.GetLevelledVersion(EaStyleSet.StyleNames.HierarchyCell, false, 0)))
            {
                findAllHierLevels(false, lStyles);
                findAllHierLevels(true, lStyles);
                mUseEvenOddHierarchyStyles = false;
            }
            else
            {
                mUseEvenOddHierarchyStyles = true;
                lRuntime = new EaStyleRuntime(0, EaStyleSet.StyleNames.HierarchyCell);
                mStylesHier.Add(lRuntime);
                lName = EaStyleSet.StyleNames.HierarchyOddCell;
                if (lStyles.Contains(lName))
                {
                    mStylesHier.Add(new EaStyleRuntime(0, lName));
                }
                // A column odd style is taken only when the column base style exists, so
                // mStylesHierX ends up with 0, 1 or 2 entries.
                lName = EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.HierarchyCell);
                if (lStyles.Contains(lName))
                {
                    mStylesHierX.Add(new EaStyleRuntime(0, lName));
                    lName = EaStyleSet.GetColumnsVersion(EaStyleSet.StyleNames.HierarchyOddCell);
                    if (lStyles.Contains(lName))
                    {
                        mStylesHierX.Add(new EaStyleRuntime(0, lName));
                    }
                }
            }

            // Hierarchy styles are also stored in the main list, rows before columns, so they
            // receive main-list indexes.
            for (byte lByte = 0; lByte < mStylesHier.Count; lByte++)
            {
                mMainStyles.Add(mStylesHier[lByte]);
            }

            for (byte lByte = 0; lByte < mStylesHierX.Count; lByte++)
            {
                mMainStyles.Add(mStylesHierX[lByte]);
            }

            // Renumbering sets each Byte to its index. For example, with no column member styles
            // and a two-entry row even/odd list, the indexes run 0 to 8.
            for (byte lByte = 0; lByte < mMainStyles.Count; lByte++)
            {
                mMainStyles[lByte].Byte = lByte;
            }

            // Exception entries are always created for all ten slots, whether or not the set
            // contains those styles.
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.Dummy));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel1));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel2));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel3));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel4));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel5));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel6));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel7));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel8));
            mExceptionStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.ExceptionLevel9));

            for (byte lByte = 0; lByte < mExceptionStyles.Count; lByte++)
            {
                mExceptionStyles[lByte].Byte = lByte;
            }

            // Emphasis entries carry fixed Bytes 0 to 2, which match their positions because
            // EmphasizedTotal can only be the third entry.
            mEmphasisStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.Dummy));
            mEmphasisStyles.Add(new EaStyleRuntime(1, EaStyleSet.StyleNames.Emphasized));
            lName = EaStyleSet.StyleNames.EmphasizedTotal;
            if (lStyles.Contains(lName))
            {
                mEmphasisStyles.Add(new EaStyleRuntime(2, EaStyleSet.StyleNames.EmphasizedTotal));
            }

            // Planning indexes 1 to 6 always exist. Indexes 7 to 12 (the emphasized variants) are
            // appended only when present, and the GetEmphasized…Cell getters look them up by
            // name.
            mPlanningStyles.Add(new EaStyleRuntime(0, EaStyleSet.StyleNames.Dummy));

            mStyleEditableDataCell = new EaStyleRuntime(1, EaStyleSet.StyleNames.EditableDataCell);
            mPlanningStyles.Add(mStyleEditableDataCell);

            mStyleEditableDataTotalCell = new EaStyleRuntime(2, EaStyleSet.StyleNames.EditableDataTotalCell);
            mPlanningStyles.Add(mStyleEditableDataTotalCell);

            mStyleReadonlyDataCell = new EaStyleRuntime(3, EaStyleSet.StyleNames.ReadonlyDataCell);
            mPlanningStyles.Add(mStyleReadonlyDataCell);

            mStyleReadonlyDataTotalCell = new EaStyleRuntime(4, EaStyleSet.StyleNames.ReadonlyDataTotalCell);
            mPlanningStyles.Add(mStyleReadonlyDataTotalCell);

            mStyleLockedDataCell = new EaStyleRuntime(5, EaStyleSet.StyleNames.LockedDataCell);
            mPlanningStyles.Add(mStyleLockedDataCell);

            mStyleLockedDataTotalCell = new EaStyleRuntime(6, EaStyleSet.StyleNames.LockedDataTotalCell);
            mPlanningStyles.Add(mStyleLockedDataTotalCell);


            // Each emphasized planning style is created with its list position as its Byte, so
            // that Byte stays equal to the index the planning style finder uses, also when an
            // earlier variant is missing and a later one moves down to a lower index.
            lName = EaStyleSet.StyleNames.EmphasizedEditableDataCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedEditableDataCell));
            }

            lName = EaStyleSet.StyleNames.EmphasizedEditableDataTotalCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedEditableDataTotalCell));
            }

            lName = EaStyleSet.StyleNames.EmphasizedReadonlyDataCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedReadonlyDataCell));
            }

            lName = EaStyleSet.StyleNames.EmphasizedReadonlyDataTotalCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedReadonlyDataTotalCell));
            }

            lName = EaStyleSet.StyleNames.EmphasizedLockedDataCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedLockedDataCell));
            }

            lName = EaStyleSet.StyleNames.EmphasizedLockedDataTotalCell;
            if (lStyles.Contains(lName))
            {
                mPlanningStyles.Add(new EaStyleRuntime((byte)mPlanningStyles.Count, EaStyleSet.StyleNames.EmphasizedLockedDataTotalCell));
            }

            // Appended after renumbering with Byte = current count. Continuing the example above,
            // MessageText gets 9, Formula 10 and Error 11 when all three exist.
            lName = EaStyleSet.StyleNames.MessageText;
            if (lStyles.Contains(lName))
            {
                mMainStyles.Add(new EaStyleRuntime((byte)mMainStyles.Count, lName));
            }

            lName = EaStyleSet.StyleNames.Formula;
            if (lStyles.Contains(lName))
            {
                mMainStyles.Add(new EaStyleRuntime((byte)mMainStyles.Count, lName));
            }

            lName = EaStyleSet.StyleNames.Error;
            if (lStyles.Contains(lName))
            {
                mStyleError = new EaStyleRuntime((byte)mMainStyles.Count, lName);
                mMainStyles.Add(mStyleError);
            }

        }

    }
}
