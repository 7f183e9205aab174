using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using BiExcelBase.formulas;
using BiExcelBase.models.WbApplication;
using dramevel.ip.bi.bics.dataaccess.preparation;
using dramevel.ip.bi.analysis.api.main;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.serializing;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.wbconversion.model;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.FrameworkExt.XLFormulaParser;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Interfaces.Excel;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Model application of one workbook: it keeps the workbook's analysis state (sheets, items,
    /// data providers, formulas, styles) and the runtime objects that work on the Excel workbook.
    /// The non-serialized fields are rebuilt on each load and are not written back.
    /// </summary>
    [Serializable]
    public class EaModelWbApplication : CnModelApplication
    {
        [NonSerialized]
        private ICofWorkbook mCofWorkbook;
        [NonSerialized]
        private IWorkbook mWorkbook;
        [NonSerialized]
        private EaFormulaManager mFormulaManager;
        [NonSerialized]
        private EaStylesRuntime mStylesRuntime;
        [NonSerialized]
        private EaNames mNames;
        [NonSerialized]
        private EaExcelLimits mExcelLimits;
        [NonSerialized]
        private EaModelChangeListener mModelListenerForApi;
        [NonSerialized]
        private EaWorksheets mWorksheets;
        [NonSerialized]
        private int mLoadDocumentVersion;
        [NonSerialized]
        private readonly Dictionary<string, string> mCallbacks = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        [NonSerialized]
        private readonly Dictionary<string, string> mWorksheetNames = new Dictionary<string, string>();

        private EaUiConfiguration mUiConfig = new EaUiConfiguration();
        private bool mWasNeverActivated = true;

        public EaModelWbApplication(ICofWorkbook iCofWorkbook) : this(iCofWorkbook, null)
        {
        }

        /// <summary>
        /// An existing application (of the same workbook, e.g. after a partial activation) hands on
        /// its document ids and its UI configuration.
        /// </summary>
        public EaModelWbApplication(ICofWorkbook iCofWorkbook, EaModelWbApplication iExistingApp)
        {
            mCofWorkbook = iCofWorkbook;
            mWorksheets = new EaWorksheets(this);
            mModelListenerForApi = new EaModelChangeListener(this);

            if (iExistingApp != null)
            {
                WorkingMode = iExistingApp.WorkingMode;
                ServerDocumentId = iExistingApp.ServerDocumentId;
                SystemId = iExistingApp.SystemId;
                DocumentTechNameBw = iExistingApp.DocumentTechNameBw;
                DocumentSystemAliasBw = iExistingApp.DocumentSystemAliasBw;
                DocumentNameStatistics = iExistingApp.DocumentNameStatistics;
                mUiConfig = (EaUiConfiguration)iExistingApp.UiConfig.Clone();
            }

            if (Workbook != null)
            {
                DocumentName.StringValue = Workbook.Name;
            }
        }

        protected override void Init()
        {
            ItemManager = new EaItemManager(this);
        }

        #region Properties

        public ICofWorkbook CofWorkbook
        {
            get { return mCofWorkbook; }
        }

        /// <summary>
        /// The wrapped Excel workbook of the Cof workbook, looked up in the session's application
        /// once and kept.
        /// </summary>
        public IWorkbook Workbook
        {
            get
            {
                if (mWorkbook == null && mCofWorkbook?.Workbook != null)
                {
                    IWorkbooks workbooks = EaSession.Instance.XlApplication?.Workbooks;
                    if (workbooks != null)
                    {
                        foreach (object lItem in workbooks)
                        {
                            IWorkbook lWorkbook = lItem as IWorkbook;
                            if (lWorkbook != null && ReferenceEquals(lWorkbook.Workbook, mCofWorkbook.Workbook))
                            {
                                mWorkbook = lWorkbook;
                                break;
                            }
                        }
                    }
                }
                return mWorkbook;
            }
            set { mWorkbook = value; }
        }

        public override ICrOfficeDocument Document
        {
            get { return Workbook; }
        }

        public new EaItemManager ItemManager
        {
            get
            {
                // Replaces a missing item manager or one of the wrong type with a new empty
                // EaItemManager, so the cast below cannot fail.
                if ((base.ItemManager == null) || !(base.ItemManager is EaItemManager))
                {
                    base.ItemManager = new EaItemManager(this);
                }
                return (EaItemManager)base.ItemManager;
            }
            set { base.ItemManager = value; }
        }

        public EaWorksheets Worksheets
        {
            get { return mWorksheets ?? (mWorksheets = new EaWorksheets(this)); }
        }

        public EaFormulaManager FormulaManager
        {
            get { return mFormulaManager ?? (mFormulaManager = new EaFormulaManager(this)); }
        }

        public EaNames Names
        {
            get { return mNames ?? (mNames = new EaNames(this)); }
        }

        public EaExcelLimits ExcelLimits
        {
            get { return mExcelLimits ?? (mExcelLimits = new EaExcelLimits(this)); }
        }

        public EaModelChangeListener ModelListenerForApi
        {
            get { return mModelListenerForApi ?? (mModelListenerForApi = new EaModelChangeListener(this)); }
        }

        public EaUiConfiguration UiConfig
        {
            get { return mUiConfig; }
            set { mUiConfig = value; }
        }

        public IBExProperties BExProperties { get; set; } = new BExProperties();

        public string AnalyzerWbId { get; set; }

        public bool WasNeverActivated
        {
            get { return mWasNeverActivated; }
            set { mWasNeverActivated = value; }
        }

        /// <summary>
        /// Set while the workbook was activated without its Excel window being ready; the
        /// activation is completed later.
        /// </summary>
        public bool PartiallyActivated { get; set; }

        /// <summary>
        /// A workbook embedded in another document and edited in place is left to Excel.
        /// </summary>
        public bool IsWorkbookInplace
        {
            get
            {
                if (mCofWorkbook == null)
                {
                    return false;
                }
                var embedded = WorkbookCache.GetEmbeddedInfo(mCofWorkbook);
                return embedded.isEmbedded || embedded.isInplace;
            }
        }

        public bool InsertCellsClicked { get; set; }

        public bool DeleteCellsClicked { get; set; }

        public bool RedisplayNecessary { get; set; }

        public bool IsInitMacroRunning { get; private set; }

        public bool IsCallbackRunning
        {
            get { return CallbackRunning != null; }
        }

        /// <summary>
        /// Name of the callback event whose macro is running, null when none runs.
        /// </summary>
        public string CallbackRunning { get; private set; }

        /// <summary>
        /// Active sheet and selection kept while the workbook is redisplayed, so the selected cell
        /// can be selected again afterwards.
        /// </summary>
        public EaWorksheet StoreWorksheet { get; private set; }

        public IRange StoreXlSelection { get; private set; }

        public override int LoadDocumentVersion
        {
            get { return mLoadDocumentVersion; }
            set { mLoadDocumentVersion = value; }
        }

        /// <summary>
        /// The highest document version that the spreadsheet writes.
        /// </summary>
        public override int GetDocVersionMax()
        {
            return CrConstants.DOC_VERSION_EA_MAX;
        }

        /// <summary>
        /// Dates and times of the result sets are written as the spreadsheet's own values, with the
        /// cells' formats.
        /// </summary>
        public override ICrBicsResultSetFormatConfiguration BicsResultSetFormatConfiguration
        {
            get { return ExcelFormatConfiguration; }
        }

        private static readonly CrBicsResultSetFormatConfiguration ExcelFormatConfiguration = new CrBicsResultSetFormatConfiguration
        {
            DateFormatString = string.Empty,
            DateTimeFormatString = string.Empty,
            TimeFormatString = string.Empty,
            TimeSpanFormatString = string.Empty,
            HostApplicationDateTimeUtils = EaHostApplicationDateTimeUtils.Instance
        };

        #endregion

        #region Styles

        public EaStylesRuntime GetStylesRuntime()
        {
            return mStylesRuntime ?? (mStylesRuntime = new EaStylesRuntime(this));
        }

        public override void AssignConnectivityContext(bool skipEnsureStyles = false)
        {
            bool lWasPioneerObject = IsPioneerObject;
            base.AssignConnectivityContext(skipEnsureStyles);
            if (!lWasPioneerObject && IsPioneerObject && !skipEnsureStyles)
            {
                GetStylesRuntime().EnsureStyles(true);
            }
        }

        /// <summary>
        /// The color of the workbook's exception style of the alert level: its fill for the
        /// background, its font for the value.
        /// </summary>
        public override Color? GetStyleColor(QvException.AlertLevel alertLevel, CreExceptionFormatType formatType)
        {
            EaStylesRuntime lStylesRuntime = GetStylesRuntime();
            EaStyle lStyle = lStylesRuntime.GetStyleSet().GetStyle(lStylesRuntime.GetExceptionStyle(alertLevel).StyleName);
            double? lColor = formatType == CreExceptionFormatType.Background ? lStyle?.Interior?.Color : lStyle?.Font?.Color;
            return lColor.HasValue ? ColorTranslator.FromOle((int)lColor.Value) : (Color?)null;
        }

        #endregion

        #region Sheets and ranges

        public EaWorksheet GetActiveSheet()
        {
            IWorksheet lSheet = Workbook?.ActiveSheet;
            if (lSheet == null)
            {
                return null;
            }
            // A sheet the add-in has not marked yet has no sheet id to be found by.
            return (string.IsNullOrEmpty(lSheet.PioneerSheetId) ? null : ItemManager.GetEaWorksheetByXlSheet(lSheet))
                ?? (EaWorksheet)ItemManager.CheckCreateContainer(lSheet);
        }

        /// <summary>
        /// Brings the model's sheets in line with the workbook: sheets new in Excel get a model
        /// sheet, model sheets whose Excel sheet is gone are deleted at once or handed back.
        /// </summary>
        public bool AdaptSheetsFromExcel(List<EaWorksheet> cSheetsToBeDeleted, bool iDeleteDirectly)
        {
            return AdaptSheetsFromExcel(cSheetsToBeDeleted, new List<EaWorksheet>(), iDeleteDirectly);
        }

        /// <param name="cSheetsToBeDeleted">model sheets whose Excel sheet no longer exists</param>
        /// <param name="cCachedSheetsToBeDeleted">model sheets kept for an Excel sheet object that was replaced by another one with the same sheet id</param>
        /// <param name="iDeleteDirectly">true deletes the sheets here instead of handing them back</param>
        /// <returns>true when sheets are to be deleted</returns>
        public bool AdaptSheetsFromExcel(List<EaWorksheet> cSheetsToBeDeleted, List<EaWorksheet> cCachedSheetsToBeDeleted, bool iDeleteDirectly)
        {
            IWorkbook lWorkbook = Workbook;
            if (lWorkbook == null)
            {
                return false;
            }

            var lExcelSheets = new Dictionary<string, IWorksheet>();
            foreach (object lItem in lWorkbook.Worksheets)
            {
                IWorksheet lSheet = lItem as IWorksheet;
                if (lSheet == null || string.IsNullOrEmpty(lSheet.PioneerSheetId))
                {
                    continue;
                }
                lExcelSheets[lSheet.PioneerSheetId] = lSheet;
            }

            foreach (EaWorksheet lModelSheet in ItemManager.ItemsByContainer.Values.OfType<EaWorksheet>().ToList())
            {
                if (lModelSheet.ToBeDeleted)
                {
                    continue;
                }
                if (!lExcelSheets.TryGetValue(lModelSheet.PioneerSheetId, out IWorksheet lXlSheet))
                {
                    if (iDeleteDirectly)
                    {
                        lModelSheet.Delete();
                    }
                    cSheetsToBeDeleted.Add(lModelSheet);
                }
                else if (!ReferenceEquals(lXlSheet, lModelSheet.Worksheet) && !ItemManager.ItemsByContainer.ContainsKey(lXlSheet))
                {
                    cCachedSheetsToBeDeleted.Add(lModelSheet);
                }
            }

            foreach (IWorksheet lXlSheet in lExcelSheets.Values)
            {
                if (ItemManager.GetEaWorksheetById(lXlSheet.PioneerSheetId) == null)
                {
                    ItemManager.CheckCreateContainer(lXlSheet);
                }
                // A renamed sheet changes the references of the workbook's names.
                if (mWorksheetNames.TryGetValue(lXlSheet.PioneerSheetId, out string lOldName) && lOldName != lXlSheet.Name)
                {
                    mWorksheetNames[lXlSheet.PioneerSheetId] = lXlSheet.Name;
                    Names.ResetListOfNames();
                }
            }

            return !iDeleteDirectly && cSheetsToBeDeleted.Count > 0;
        }

        /// <summary>
        /// Remembers the names of the sheets, so a later rename is noticed.
        /// </summary>
        public void AddWorkSheetNames(IEnumerable<EaWorksheet> iWorksheets)
        {
            foreach (EaWorksheet lSheet in iWorksheets)
            {
                if (lSheet?.Worksheet != null && !lSheet.ToBeDeleted)
                {
                    mWorksheetNames[lSheet.PioneerSheetId] = lSheet.Worksheet.Name;
                }
            }
        }

        /// <summary>
        /// Brings the items in line with the workbook: each item reads its range back from its name
        /// and moves there (IEaItem.SyncRange). The items whose sheet, name or range is gone are
        /// collected, with the data providers that they leave without an item.
        /// </summary>
        /// <param name="iXlRange">the changed range, null when nothing changed</param>
        /// <param name="iTarget">the changed range; only the items of its sheet are brought in line, all when null</param>
        /// <param name="cRangesToBeDeleted">receives the items and data providers to delete</param>
        /// <returns>true when items are to be deleted</returns>
        public bool AdaptRangesFromExcel(IRange iXlRange, EaMultiRange iTarget, List<ICrModel> cRangesToBeDeleted)
        {
            bool lFound = false;
            foreach (CrModelItem lModelItem in ItemManager.Items.Values.ToList())
            {
                IEaItem lItem = lModelItem as IEaItem;
                if (lItem?.EaRange == null || cRangesToBeDeleted.Contains(lModelItem))
                {
                    continue;
                }
                EaWorksheet lSheet = lItem.EaRange.Worksheet;
                if (iTarget != null && lSheet != iTarget.GetFirstRange()?.Worksheet)
                {
                    continue;
                }
                bool lChanged = false;
                // The grids of a container are brought in line through their container.
                if (lSheet == null || lSheet.ToBeDeleted || (!IsGroupedGrid(lItem) && !lItem.SyncRange(ref lChanged, iXlRange, iTarget)))
                {
                    cRangesToBeDeleted.Add(lModelItem);
                    lFound = true;
                }
            }
            foreach (ICrDataProvider lDataProvider in DataProviderManager)
            {
                if (lDataProvider.ItemList.Count > 0 && lDataProvider.ItemList.All(cRangesToBeDeleted.Contains) && !cRangesToBeDeleted.Contains(lDataProvider))
                {
                    cRangesToBeDeleted.Add(lDataProvider);
                }
            }
            return lFound;
        }

        /// <summary>
        /// After cells were inserted or deleted, the items of the changed sheet follow their names,
        /// and those whose name or range went away are deleted.
        /// </summary>
        public void AdaptRangesFromExcelCompleteWithDelete(IRange iXlRange, EaMultiRange iSelection)
        {
            if (!(InsertCellsClicked || DeleteCellsClicked))
            {
                return;
            }
            Names.ResetListOfNames();
            var lToBeDeleted = new List<ICrModel>();
            if (AdaptRangesFromExcel(iXlRange, iSelection, lToBeDeleted))
            {
                DeleteUsingCommand(lToBeDeleted, true);
                RedisplayNecessary = true;
            }
        }

        public EaRange GetRangeFromAddress(string iAddress)
        {
            IRange lXlRange = GetXlRangeFromAddress(iAddress);
            return ToEaRange(lXlRange);
        }

        public EaRange GetRangeFromAddressOrName(string iReference)
        {
            IRange lXlRange = GetXlRangeFromName(iReference) ?? GetXlRangeFromAddress(iReference);
            return ToEaRange(lXlRange);
        }

        public EaMultiRange GetMultiRangeFromAddressOrName(string iReference)
        {
            IRange lXlRange = GetXlRangeFromName(iReference) ?? GetXlRangeFromAddress(iReference);
            if (lXlRange == null)
            {
                return null;
            }
            var lMultiRange = new EaMultiRange();
            lMultiRange.CreateFromXlRange(lXlRange, this);
            return lMultiRange;
        }

        private EaRange ToEaRange(IRange iXlRange)
        {
            if (iXlRange == null)
            {
                return null;
            }
            var lRange = new EaRange();
            lRange.CreateFromXlRange(iXlRange, this);
            return lRange.Worksheet != null ? lRange : null;
        }

        private IRange GetXlRangeFromName(string iName)
        {
            if (string.IsNullOrEmpty(iName) || Workbook == null || !Names.GetListOfNames().Contains(iName))
            {
                return null;
            }
            try
            {
                return Workbook.Names.GetItem(iName)?.Range;
            }
            catch (Exception lException)
            {
                CoLogger.Write(lException, CoLogger.Severity.Warning);
                return null;
            }
        }

        /// <summary>
        /// An address is "A1", "A1:B2" (on the active sheet) or "Sheet!A1", "'My Sheet'!$A$1:$B$2".
        /// </summary>
        private IRange GetXlRangeFromAddress(string iAddress)
        {
            if (string.IsNullOrEmpty(iAddress) || Workbook == null)
            {
                return null;
            }
            string lAddress = iAddress.Trim();
            if (lAddress.StartsWith("="))
            {
                lAddress = lAddress.Substring(1);
            }
            try
            {
                IWorksheet lSheet = Workbook.ActiveSheet;
                int lSeparator = lAddress.LastIndexOf('!');
                if (lSeparator >= 0)
                {
                    string lSheetName = lAddress.Substring(0, lSeparator).Trim('\'').Replace("''", "'");
                    lAddress = lAddress.Substring(lSeparator + 1);
                    lSheet = Workbook.Sheets(lSheetName);
                }
                return lSheet?.GetRange(lAddress);
            }
            catch (Exception lException)
            {
                CoLogger.Write("Address '" + iAddress + "' is no valid range: " + lException.Message, CoLogger.Severity.Verbose);
                return null;
            }
        }

        public override string ResolveAddress(string address)
        {
            IRange lXlRange = GetXlRangeFromName(address) ?? GetXlRangeFromAddress(address);
            if (lXlRange == null)
            {
                return null;
            }
            object lValue = lXlRange.Value2;
            if (lValue is object[,] lValues)
            {
                lValue = lValues.Length > 0 ? lValues[lValues.GetLowerBound(0), lValues.GetLowerBound(1)] : null;
            }
            return lValue == null ? string.Empty : Convert.ToString(lValue, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The workbook's names that begin with the given text (used by the file data sources).
        /// </summary>
        public override string[] GetRangeList(string startsWith)
        {
            return Names.GetListOfNames()
                .Where(n => n != null && (string.IsNullOrEmpty(startsWith) || n.StartsWith(startsWith, StringComparison.InvariantCultureIgnoreCase)))
                .ToArray();
        }

        /// <summary>
        /// The values of a named range as delimited text, one line a row.
        /// </summary>
        public override string GetRangeContentAsCsv(string rangeName, string delimiter, string newLine)
        {
            IRange lXlRange = GetXlRangeFromName(rangeName) ?? GetXlRangeFromAddress(rangeName);
            if (lXlRange == null)
            {
                return null;
            }
            object lValue = lXlRange.Value2;
            var lBuilder = new StringBuilder();
            if (lValue is object[,] lValues)
            {
                for (int lRow = lValues.GetLowerBound(0); lRow <= lValues.GetUpperBound(0); lRow++)
                {
                    for (int lCol = lValues.GetLowerBound(1); lCol <= lValues.GetUpperBound(1); lCol++)
                    {
                        if (lCol > lValues.GetLowerBound(1))
                        {
                            lBuilder.Append(delimiter);
                        }
                        lBuilder.Append(Convert.ToString(lValues[lRow, lCol], System.Globalization.CultureInfo.InvariantCulture));
                    }
                    lBuilder.Append(newLine);
                }
            }
            else
            {
                lBuilder.Append(Convert.ToString(lValue, System.Globalization.CultureInfo.InvariantCulture));
                lBuilder.Append(newLine);
            }
            return lBuilder.ToString();
        }

        /// <summary>
        /// Hands a change of cells on to the items and to the table designs whose formulas refer
        /// to the changed cells.
        /// </summary>
        public void HandleSheetChange(IRange iXlRange, EaMultiRange iTarget)
        {
            if (iXlRange == null || Workbook == null)
            {
                return;
            }
            var lLockUnlockInfo = new LockUnlockInfo(CrCofGlobals.CofExcelApplication?.ProtectionService?.GetProtectionHelper(CofWorkbook, true));
            var lProcessed = new List<EaRange>();
            bool lChanged = false;
            foreach (CrModelItem lModelItem in ItemManager.Items.Values.ToList())
            {
                if (lModelItem is IEaItem lItem && lItem.EaRange != null && iTarget != null && iTarget.Overlaps(lItem.EaRange))
                {
                    if (lItem.HandleSheetChange(iXlRange, iTarget, lLockUnlockInfo))
                    {
                        lProcessed.Add(lItem.EaRange);
                        lChanged = true;
                    }
                }
            }

            var lTableDesignHandler = new SheetChangeHandlerForTableDesignFormulas(ItemManager, Workbook,
                new FormulasRangeReferencesExtractor(new AdvancedExcelFormulaParser()));
            if (lTableDesignHandler.HandleSheetChange(iXlRange, lProcessed, lLockUnlockInfo))
            {
                lChanged = true;
            }

            if (lChanged)
            {
                RedisplayNecessary = true;
            }
        }

        #endregion

        #region Delete, clean and reset

        /// <summary>
        /// The models are deleted by the delete command, so the deletion can be undone.
        /// </summary>
        public void DeleteUsingCommand(List<ICrModel> iDeleteList, bool iClearStack)
        {
            if (iDeleteList == null || iDeleteList.Count == 0)
            {
                return;
            }
            EaCommandDelete lDeleteCommand;
            try
            {
                lDeleteCommand = (EaCommandDelete)EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.delete");
            }
            catch (Exception)
            {
                // command not found: nothing is deleted
                return;
            }
            lDeleteCommand.DeleteList = iDeleteList;
            EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(lDeleteCommand);
            if (iClearStack)
            {
                EaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
            }
        }

        /// <summary>
        /// Removes the data from the sheets before the workbook is saved ("Remove Data before
        /// Saving"); the items are redisplayed empty while IsCurrentlyCleaning is set.
        /// </summary>
        public void CleanWorkbook(bool iClean)
        {
            if (!iClean)
            {
                return;
            }
            IsCurrentlyCleaning.BoolValue = true;
            foreach (CrModelItem lModelItem in ItemManager.Items.Values)
            {
                (lModelItem as IEaItem)?.SetUpdateNecessary(true);
            }
            Redisplay(null, null);
        }

        /// <summary>
        /// A new workbook takes nothing of a server document.
        /// </summary>
        public void ResetDocument()
        {
            ServerDocumentId = null;
            SystemId = null;
            DocumentTechNameBw = null;
            DocumentSystemAliasBw = null;
            AnalyzerWbId = null;
            if (Workbook != null)
            {
                DocumentName.StringValue = Workbook.Name;
            }
        }

        /// <summary>
        /// Resets the comments kept in memory for the data areas of the workbook's data providers.
        /// </summary>
        public void ResetComments()
        {
            foreach (ICrDataProvider lDataProvider in DataProviderManager)
            {
                ISystemInfo lSystemInfo = lDataProvider?.DataSourceInfo?.SystemInfo;
                if (lSystemInfo == null)
                {
                    continue;
                }
                CrDataArea lDataArea = GetCreateDataArea(lSystemInfo);
                lDataArea?.BicsDataArea?.resetData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.ResetCommand.DOC_RESET);
            }
        }

        /// <summary>
        /// Called once the workbook was closed and removed from the session.
        /// </summary>
        public void RemoveWorkbook()
        {
            mFormulaManager?.Release();
            mFormulaManager = null;
            mModelListenerForApi?.Clear();
            mCallbacks.Clear();
            mWorksheetNames.Clear();
            mNames = null;
            mWorkbook = null;
            mCofWorkbook = null;
        }

        #endregion

        #region Open and save

        /// <summary>
        /// Restores the workbook's analysis content from the workbook and runs the workbook's
        /// initialize macro.
        /// </summary>
        public void AdjustAfterOpen(WorkingModes iWorkingMode)
        {
            if (Workbook == null)
            {
                PartiallyActivated = true;
                return;
            }
            PartiallyActivated = false;

            var lPersistence = new EaExcelHiddenSheetPersistence(Workbook);
            var lSerialization = new EaExcelSerialization(this);
            new CrApplicationSerializingService(this, lPersistence, lSerialization).DeSerializeApplication(iWorkingMode);
            // Restoring assigns the connectivity context without the styles.
            if (IsPioneerObject)
            {
                GetStylesRuntime().EnsureStyles(true);
            }

            if (IsPioneerObject && iWorkingMode != WorkingModes.Local && WorkingMode == WorkingModes.Local)
            {
                WorkingMode = iWorkingMode;
            }

            // Restoring can mark the document as changed; a freshly opened file is not dirty.
            if (!Workbook.Saved)
            {
                Workbook.Saved = true;
            }

            IsInitMacroRunning = true;
            try
            {
                RunMacro(EaConstants.API_SAP_WORKBOOK_INITIALIZE, null);
            }
            finally
            {
                IsInitMacroRunning = false;
            }
        }

        public override void BeforeWorkbookSave()
        {
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(this, false, true, false);
        }

        public override bool HasSapFormula()
        {
            return mFormulaManager != null && mFormulaManager.HasSAPFormulas();
        }

        /// <summary>
        /// Logs the workbook's formula counts, the usual source of slow recalculation.
        /// </summary>
        public void CheckWbForPotentialPerformanceIssues()
        {
            if (mFormulaManager == null)
            {
                return;
            }
            Dictionary<string, int> lCounts = mFormulaManager.GetFormulaCount();
            if (lCounts == null || lCounts.Count == 0)
            {
                return;
            }
            int lTotal = lCounts.Values.Sum();
            CoLogger.Write("Workbook " + Workbook?.Name + " holds " + lTotal + " formulas: " +
                string.Join(", ", lCounts.Select(c => c.Key + "=" + c.Value)), CoLogger.Severity.Information);
        }

        #endregion

        #region Redisplay

        /// <summary>
        /// The roundtrip that writes the items that need it into the sheets: the sheets' states are
        /// stored, the data providers' result sets fetched in one mass call, the items prepared,
        /// their ranges computed for display on each sheet and granted, the items written, the
        /// formulas refreshed, and the sheets' states restored, the active sheet last, also when a
        /// step failed. The keys of the crosstabs redisplayed are kept for the scripts.
        /// </summary>
        public void Redisplay(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            if (Workbook == null)
            {
                return;
            }

            StoreWorksheet = GetActiveSheet();
            StoreXlSelection = EaSession.Instance.XlApplication?.ActiveCell;
            List<EaWorksheet> lSheets = Worksheets.Where(s => !s.ToBeDeleted).OrderBy(s => s == StoreWorksheet).ToList();
            try
            {
                foreach (EaWorksheet lSheet in lSheets)
                {
                    lSheet.StoreState();
                    lSheet.ResetZoom();
                }

                var lRedisplayHelper = new EaRedisplayHelper(this);
                lRedisplayHelper.Init();

                FormulaManager.PrepareFddsForRedisplay();

                List<IEaItem> lItems = ItemManager.Items.Values.OfType<IEaItem>()
                    .Where(i => !IsGroupedGrid(i) && (RedisplayNecessary || i.DoIWantToRedisplay())).ToList();

                PrepareResultSetFetch(lItems);

                foreach (IEaItem lItem in lItems)
                {
                    lItem.PrepareRedisplay();
                }

                foreach (EaWorksheet lSheet in lSheets)
                {
                    GrantRanges(lSheet, lItems, lRedisplayHelper);
                }

                foreach (IEaItem lItem in lItems)
                {
                    lItem.Redisplay(lRedisplayHelper);
                    lItem.RedisplaySize();
                }
                // The scripts' after-redisplay macro lists the crosstabs redisplayed.
                foreach (EaItemGrid lGrid in ItemManager.Items.Values.OfType<EaItemGrid>().Where(g => lItems.Contains(g) || lItems.Contains(g.GridContainer)))
                {
                    ModelListenerForApi.AddCrosstabAlias(lGrid.Key.StringValue);
                }

                foreach (IEaItem lItem in lItems)
                {
                    lItem.FinalizeRedisplay();
                }

                var lRefreshFormulaHelper = new EaRefreshFormulaHelper(FormulaManager, false);
                FormulaManager.PrepareRefreshFormulas(ref lRefreshFormulaHelper, lRedisplayHelper);
                FormulaManager.RefreshFormulas(lRefreshFormulaHelper);

                RedisplayNecessary = false;
                IsForceDocumentRedisplay = false;
            }
            finally
            {
                foreach (EaWorksheet lSheet in lSheets)
                {
                    lSheet.SwitchToStoredState();
                }
                StoreWorksheet = null;
                StoreXlSelection = null;
            }
        }

        /// <summary>
        /// The grids of a container are redisplayed and placed through their container.
        /// </summary>
        private static bool IsGroupedGrid(IEaItem iItem)
        {
            return iItem is EaItemGrid lGrid && lGrid.GridContainer != null;
        }

        /// <summary>
        /// With RFC bundling on, the result sets of the items' data providers are prepared in one
        /// mass call before the items are prepared.
        /// </summary>
        private void PrepareResultSetFetch(List<IEaItem> iItems)
        {
            var lDataProviders = new List<ICrDataProvider>();
            foreach (IEaItem lItem in iItems)
            {
                lItem.GetObjectsForMassCall(lDataProviders);
            }
            if (!DataSourceConfiguration.Instance.RfcBundling.Value || lDataProviders.Count == 0 || BicsApplication == null)
            {
                return;
            }

            java.util.List lList = new java.util.ArrayList();
            foreach (ICrDataProvider lDataProvider in lDataProviders.Distinct())
            {
                if (lDataProvider.IsQueryViewReady())
                {
                    lList.add(lDataProvider.CrQueryView.QueryView);
                }
                if (lDataProvider.IsSelectorReady())
                {
                    lList.add(lDataProvider.CrSelector.BicsSelector);
                }
            }
            var lDescription = (IPreparationServiceDescription)IPreparationService.SERVICE_TYPE.createServiceDescription(BicsApplication);
            ((IPreparationService)BicsApplication.createService(lDescription, this)).prepareResultSetFetch(lList, false);
        }

        /// <summary>
        /// Computes the ranges of the sheet's items for display and hands them to the items that
        /// are redisplayed: the displaced ranges are cleared first, then each range is kept off
        /// foreign content and granted.
        /// </summary>
        private static void GrantRanges(EaWorksheet iSheet, List<IEaItem> iItems, EaRedisplayHelper iRedisplayHelper)
        {
            iSheet.SortItems();
            List<IEaItem> lAllItems = iSheet.ItemsByTopLeft;
            List<IEaItem> lSheetItems = lAllItems.Where(i => !IsGroupedGrid(i)).ToList();
            List<EaRange> lRanges;
            List<EaItemCuttingEnum> lCuttings;
            iSheet.ItemsByTopLeft = lSheetItems;
            try
            {
                lRanges = iSheet.RangeCalcForDisplay(null, out lCuttings);
            }
            finally
            {
                iSheet.ItemsByTopLeft = lAllItems;
            }

            List<int> lGranted = Enumerable.Range(0, lSheetItems.Count)
                .Where(i => lRanges[i] != null && iItems.Contains(lSheetItems[i])).ToList();
            foreach (int i in lGranted)
            {
                lSheetItems[i].ClearRanges(lRanges[i], iRedisplayHelper, lCuttings[i]);
            }
            foreach (int i in lGranted)
            {
                iRedisplayHelper.AdaptRangeToNotTouchForeignContent(lRanges[i], lSheetItems[i].EaRange);
                lSheetItems[i].SetRangeGranted(lRanges[i], iRedisplayHelper, lCuttings[i]);
            }
        }

        public void AfterRedisplay()
        {
            ExecuteCallback(EaConstants.API_SAP_AFTER_REDISPLAY);
            ModelListenerForApi.Clear();
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Registers the macro to run for a callback event of the workbook.
        /// </summary>
        public bool RegisterCallback(string iEvent, string iMacroName)
        {
            if (!EaConstants.API_SUPPORTED_CALLBACK_EVENTS.Contains(iEvent, StringComparer.InvariantCultureIgnoreCase))
            {
                return false;
            }
            mCallbacks[iEvent] = iMacroName;
            return true;
        }

        public bool UnregisterCallback(string iEvent)
        {
            return mCallbacks.Remove(iEvent);
        }

        /// <summary>
        /// Runs the macro registered for the event; while it runs, CallbackRunning names the event.
        /// </summary>
        /// <returns>the macro's result, null when no macro is registered</returns>
        public object ExecuteCallback(string iEvent, object iArgument = null)
        {
            if (IsCallbackRunning || !mCallbacks.TryGetValue(iEvent, out string lMacroName) || string.IsNullOrEmpty(lMacroName))
            {
                return null;
            }
            CallbackRunning = iEvent;
            try
            {
                return RunMacro(lMacroName, iArgument);
            }
            finally
            {
                CallbackRunning = null;
            }
        }

        private object RunMacro(string iMacroName, object iArgument)
        {
            IXlApplication lXlApplication = EaSession.Instance.XlApplication;
            if (lXlApplication == null || Workbook == null)
            {
                return null;
            }
            string lMacro = "'" + Workbook.Name.Replace("'", "''") + "'!" + iMacroName;
            try
            {
                object lMissing = Type.Missing;
                return lXlApplication.Run(lMacro, iArgument ?? lMissing, lMissing, lMissing, lMissing, lMissing);
            }
            catch (Exception lException)
            {
                CoLogger.Write("Macro " + lMacro + " could not be run: " + lException.Message, CoLogger.Severity.Verbose);
                return null;
            }
        }

        /// <summary>
        /// Hands the data sources to the handlers of the program's API registered for the event;
        /// while they run, the session's NetApiCallbackRunning names the event. The macro
        /// registered for it runs in BeforeFirstPromptDisplayVba.
        /// </summary>
        protected override bool BeforeFirstPromptsDisplay(List<string> aliases, ref bool forcePrompts)
        {
            List<IBeforeFirstPromptsDisplayEventHandler> lHandlers = EaSession.Instance.AppEventHandlerList.OfType<IBeforeFirstPromptsDisplayEventHandler>().ToList();
            if (lHandlers.Count == 0)
            {
                return false;
            }
            EaSession.Instance.NetApiCallbackRunning = EaConstants.API_SAP_BEFORE_FIRST_PROMPTS_DISPLAY;
            try
            {
                foreach (IBeforeFirstPromptsDisplayEventHandler lHandler in lHandlers)
                {
                    lHandler.BeforeFirstPromptsDisplay(aliases.ToArray(), ref forcePrompts);
                }
            }
            finally
            {
                EaSession.Instance.NetApiCallbackRunning = null;
            }
            return true;
        }

        public override bool BeforeFirstPromptDisplayVba(string[] dpNames)
        {
            if (!mCallbacks.ContainsKey(EaConstants.API_SAP_BEFORE_FIRST_PROMPTS_DISPLAY))
            {
                return false;
            }
            ExecuteCallback(EaConstants.API_SAP_BEFORE_FIRST_PROMPTS_DISPLAY, dpNames);
            return true;
        }

        /// <summary>
        /// A macro registered for the event that returns false stops the saving.
        /// </summary>
        public override bool BeforePlanDataSave()
        {
            return !(ExecuteCallback(EaConstants.API_SAP_BEFORE_PLAN_DATA_SAVE) is bool lResult) || lResult;
        }

        /// <summary>
        /// A macro registered for the event that returns false stops the reset.
        /// </summary>
        public override bool BeforePlanDataReset()
        {
            return !(ExecuteCallback(EaConstants.API_SAP_BEFORE_PLAN_DATA_RESET) is bool lResult) || lResult;
        }

        #endregion

        public override void Release(bool closeConnections)
        {
            mFormulaManager?.Release();
            base.Release(closeConnections);
        }
    }
}
