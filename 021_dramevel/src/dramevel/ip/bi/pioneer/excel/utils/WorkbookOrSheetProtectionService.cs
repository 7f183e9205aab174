/*
 * Decides whether the protection dialogs and unprotect prompts apply to the active workbook and
 * sheet. It also prepares EaFddItem ranges before protection is applied. PrepareItems calls record
 * each EaFddItem's range and sheet in _fddInfos. Where the add-in has no protection configured and
 * the structure is not protected by Excel, they also unlock the range and call
 * DoCreateDropdownIcon(false). Dispose later re-locks recorded ranges on sheets that still have no
 * add-in protection and that Excel no longer protects. The service is meant to wrap protection
 * work in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    public partial class WorkbookOrSheetProtectionService : IDisposable
    {
        /// <summary>
        /// Captured at prepare time, so Dispose can revisit each item's range and sheet without
        /// resolving them again.
        /// </summary>
        [Serializable]
        private class FddInfo
        {
            public EaFddItem FddItem { get; set; }

            public Range XlRange { get; set; }

            public ICofWorksheet CofWorksheet { get; set; }
        }

        private readonly ICofExcelApplication _application;
        private readonly ICofProtectionService _protectionService;
        /// <summary>
        /// When true, IsPerformingUnlockRequired returns false and preparation leaves ranges
        /// locked.
        /// </summary>
        private readonly bool _structureProtectedByExcel;
        /// <summary>
        /// Entries build up across prepare calls and are never removed.
        /// </summary>
        private List<FddInfo> _fddInfos = new List<FddInfo>();
        /// <summary>
        /// Set by every prepare call and cleared by Dispose, so Dispose does nothing unless a
        /// prepare call ran first.
        /// </summary>
        private bool _isNeedingCleanup;

        public WorkbookOrSheetProtectionService(bool iStructureProtectedByExcel)
        {
            _structureProtectedByExcel = iStructureProtectedByExcel;
            _application = CrCofGlobals.CofExcelApplication;
            _protectionService = _application.ProtectionService;
        }

        /// <summary>
        /// A protected workbook returns true without prompting. A protected active sheet prompts
        /// and returns true. Otherwise it returns false.
        /// </summary>
        public bool CheckPromptToUnprotectWorksheet()
        {
            if (_protectionService.ActiveWorkbookIsProtected()) { return true; }

            // promt only if active sheet is protected
            if (!_protectionService.ActiveWorksheetIsProtected()) { return false; }
            _protectionService.PromptToUnprotect();
            return true;
        }

        public bool CheckPromptToUnprotectWorkbook()
        {
            if (!_protectionService.ActiveWorkbookIsProtected()) { return false; }
            _protectionService.PromptToUnprotect();
            return true;
        }

        /// <summary>
        /// Returns true when nothing is protected. It also returns true when the workbook is
        /// protected and has an add-in configuration. A workbook protected without one, or any case
        /// where only sheets are protected, returns false.
        /// </summary>
        public bool CanShowWorkbookProtectionDialog()
        {
            var lActiveWorkbook = _application.ActiveWorkbook;
            if (lActiveWorkbook == null) { return false; }

            var lIsWbProtected = _protectionService.ActiveWorkbookIsProtected();
            var lAnySheetIsProtected = IsAnySheetProtected(lActiveWorkbook);

            if (!lIsWbProtected && !lAnySheetIsProtected) { return true; }

            var lCurrentConfig = _protectionService.GetProtectionConfiguration(lActiveWorkbook);
            if (lIsWbProtected && lCurrentConfig != null) { return true; }

            return false;
        }

        private bool IsAnySheetProtected(ICofWorkbook lActiveWorkbook)
        {
            var lSheets = lActiveWorkbook.Workbook.Sheets;
            var lIsAnySheetProtected = false;
            // Only Worksheet objects count; other sheet types fail the type test and are skipped.
            foreach (dynamic lSheet in lSheets)
            {
                if (!(lSheet is Worksheet lWorksheet)) continue;
                if (!lWorksheet.ProtectContents) continue;
                lIsAnySheetProtected = true;
                break;
            }

            return lIsAnySheetProtected;
        }

        /// <summary>
        /// Returns false for a protected workbook. It also returns false when protection is not
        /// possible and the sheet has no configuration, or when any protected sheet lacks an add-in
        /// definition.
        /// </summary>
        public bool CanShowWorksheetProtectionDialog()
        {
            var lActiveWorkbook = _application.ActiveWorkbook;
            if (lActiveWorkbook == null) { return false; }

            if (_protectionService.ActiveWorkbookIsProtected()) { return false; }

            var lActiveWorksheet = lActiveWorkbook.ActiveSheet;
            var lActiveWorksheetConf = _protectionService.GetProtectionConfiguration(lActiveWorksheet);

            var lIsProtectionPossible = false;
            var lIsUnprotectionPossible = false;
            _protectionService.GetProtectionPossibilities(out lIsProtectionPossible, out lIsUnprotectionPossible);
            if (!lIsProtectionPossible && lActiveWorksheetConf == null) { return false; }

            var lProtectedSheets = _protectionService.GetProtectedSheets(lActiveWorkbook);
            if (lProtectedSheets.Any(x => !_protectionService.IsProtectionDefined(x))) { return false; }

            return true;
        }

        public void PrepareItemsForProtection(IEnumerable<CrModelItem> iModelItem)
        {
            // An empty sheet name means items on every sheet are prepared.
            PrepareItemsForProtection(iModelItem, string.Empty);
        }

        public void PrepareItemsInActiveSheetForProtection(IEnumerable<CrModelItem> iModelItem, string iActiveSheetName)
        {
            PrepareItemsForProtection(iModelItem, iActiveSheetName);
        }

        private void PrepareItemsForProtection(IEnumerable<CrModelItem> iModelItem, string activeSheetName)
        {
            _isNeedingCleanup = true;
            var lActiveWorkbook = _application.ActiveWorkbook;

            foreach (var lModelItem in iModelItem)
            {
                if (lModelItem is EaFddItem lFddItem)
                {
                    var lWsNameOfFddItem = lFddItem.EaRange.Worksheet.Worksheet.Name;
                    // With a sheet name given, items on other sheets are skipped.
                    if (!string.IsNullOrEmpty(activeSheetName) && !activeSheetName.Equals(lWsNameOfFddItem)) { continue; }

                    var lCofWorksheet = lActiveWorkbook.GetSheetByName(lWsNameOfFddItem);
                    var lWorksheetConfiguration = _protectionService.GetProtectionConfiguration(lCofWorksheet);
                    var lIsPerformingUnlockRequired = IsPerformingUnlockRequired(lWorksheetConfiguration);

                    var lVCell = lFddItem.EaRange.P.GetCell();
                    var lHCell = lFddItem.EaRange.Q.GetCell();
                    // The icon and range are changed only when unlocking is required; the item is
                    // still recorded below either way.
                    if (lIsPerformingUnlockRequired)
                    {
                        lFddItem.DoCreateDropdownIcon(false);
                    }

                    // Covers the block from the item's P cell to its Q cell.
                    var lXlRange = lFddItem.EaRange.Worksheet.Worksheet.Worksheet.get_Range(lVCell.Address, lHCell.Address);
                    if (lIsPerformingUnlockRequired)
                    {
                        lXlRange.Locked = false;
                    }

                    // Recorded even when no unlock happened, so Dispose may still re-lock the
                    // range.
                    _fddInfos.Add(new FddInfo { CofWorksheet = lCofWorksheet, XlRange = lXlRange, FddItem = lFddItem });
                }

                if (lModelItem is EaItemGrid lItemGrid)
                {
                    var lWsNameOfGridItem = lItemGrid.EaRange.Worksheet.Worksheet.Name;
                    // Grid items are handled under the same sheet filter, but only their header
                    // icon is affected.
                    if (string.IsNullOrEmpty(activeSheetName) || activeSheetName.Equals(lWsNameOfGridItem))
                    {
                        // Unprotect makes this icon visible, therefore remove it
                        lItemGrid.HeaderCellDropDownItem?.DeleteOrHideShape(true);
                    }
                }
            }
        }

        private void ReEvaluateItemsForProtection()
        {
            var lActiveWorkbook = _application.ActiveWorkbook;
            // The workbook configuration is read once, while each sheet configuration is read per
            // item, since items may sit on different sheets.
            var lWorkbookConfiguration = _protectionService.GetProtectionConfiguration(lActiveWorkbook);

            foreach (var lFddInfo in _fddInfos)
            {
                var lXlRange = lFddInfo.XlRange;
                var lCofWorksheet = lFddInfo.CofWorksheet;
                var fddItem = lFddInfo.FddItem;
                var lWorksheetConfiguration = _protectionService.GetProtectionConfiguration(lCofWorksheet);

                // if there is so far no protection defined by the add-in...
                if (lWorksheetConfiguration is null || lWorksheetConfiguration.ProtectionType == ProtectionTypeEnum.NoProtection)
                {
                    // ...and no workbook protection is defined by the add-in, too...
                    if (lWorkbookConfiguration is null || lWorkbookConfiguration.ProtectionType == ProtectionTypeEnum.NoProtection)
                    {
                        // ...and the sheet was already unprotected by Excel...
                        if (WorksheetUnprotectedByExcel(lCofWorksheet))
                        {
                            // ...then re-lock the fdd item
                            lXlRange.Locked = true;
                            fddItem.DoDeleteDropdownIcon();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An existing add-in protection configuration means no unlock; otherwise the answer
        /// depends on whether Excel protects the structure.
        /// </summary>
        private bool IsPerformingUnlockRequired(ICofProtectionConfiguration configuration)
        {
            if (HasCofProtection(configuration))
            {
                return false;
            }

            return !_structureProtectedByExcel;
        }

        private static bool WorksheetUnprotectedByExcel(ICofWorksheet cofWorksheet)
        {
            // Reads ProtectContents through a dynamic call on the COM worksheet.
            return ((dynamic)cofWorksheet.Worksheet).ProtectContents == false;
        }

        private static bool HasCofProtection(ICofProtectionConfiguration configuration)
        {
            return configuration != null && configuration.ProtectionType != ProtectionTypeEnum.NoProtection;
        }

        public void Dispose()
        {
            if (!_isNeedingCleanup)
            {
                return;
            }

            // Re-evaluation uses the protection state at disposal time, not at preparation time.
            ReEvaluateItemsForProtection();
            _isNeedingCleanup = false;
        }
    }
}
