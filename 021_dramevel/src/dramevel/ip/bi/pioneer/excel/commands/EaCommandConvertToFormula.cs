/*
 * Replaces a data grid on an Excel sheet with per-cell formulas that reproduce its contents, and
 * can put the grid back on undo. ExecuteCommand finds the grid and builds a formula-cell array and
 * a format array from it. It then deletes the grid and its directly dependent items, turns the
 * formula cells into strings, writes them and selected number formats into the grid's old range,
 * and serializes the grid for undo. The fields marked NonSerialized hold that undo state between
 * ExecuteCommand, Undo and Redo. Undo restores the grid only while the sheet still holds exactly
 * the formulas that were written.
 */
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Value = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Description of CommandConvertToFormula.
    /// </summary>
    [Serializable]
    public class EaCommandConvertToFormula : CoCommandBase
    {
        #region Init

        /// <summary>
        /// Formula strings written to the sheet, kept with the zero-based bounds of the array built
        /// in BuildFormulaArray; Undo compares them against the live range to detect edits.
        /// </summary>
        [NonSerialized]
        protected Array mUndoFormulas;

        /// <summary>
        /// XML of the converted grid produced by the application serializer; Undo reads it back to
        /// recreate the grid.
        /// </summary>
        [NonSerialized]
        protected string mUndoGridXml;

        /// <summary>
        /// Range the grid occupied, cloned before deletion; it is where formulas are written and
        /// what Undo clears.
        /// </summary>
        [NonSerialized]
        protected EaRange mUndoGridRange;

        /// <summary>
        /// Null until the first successful run; once set, ExecuteCommand looks the grid up by this
        /// key instead of from the command context, which is how Redo finds the grid Undo
        /// recreated.
        /// </summary>
        [NonSerialized]
        protected string mUndoGridKey;

        /// <summary>
        /// Localized undo/redo label that includes the grid key; null until a conversion has
        /// completed.
        /// </summary>
        [NonSerialized]
        protected string mUndoText;

        /// <summary>
        /// Snapshot of the query view taken before display-key presentations are added; stays null
        /// when no presentation change path ran.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// Serialized XML of the items that depended on the grid, filled by DeleteGrid in reverse
        /// discovery order and replayed by Undo.
        /// </summary>
        [NonSerialized]
        protected List<string> mUndoItemList;

        /// <summary>
        /// Registers under the shared ConvertToFormula name with icon id -1 and a localized caption
        /// with an English fallback.
        /// </summary>
        protected override void Init()
        {
            this.Init(CoSharedConstants.ConvertToFormula, -1, CoLanguageOptions.GetLocalizedText("lbl.xl.rbn.ConvToformula", "Convert to formula"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The command depends on the current selection, changes the document, can be undone
            // and carries comments and plan values with it.
            this.IsContextDependent = true;            
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }
        #endregion Init

        #region Members

		/// <summary>
		/// When true, formulas are generated using external keys, which requires the display-key
		/// presentations added in ExecuteCommand.
		/// </summary>
		protected bool mUseExternalKey = true;
        /// <summary>
        /// Passed to every GetFormula call in BuildStringFormulaFromFormulaCell.
        /// </summary>
        protected bool mIgnoreMixedCompPresentation = true;

		#endregion Members

        #region Constructors

        public EaCommandConvertToFormula(CoCommandProcessor iCommandProcessor):base(iCommandProcessor)
        {
        }

        public EaCommandConvertToFormula(CoCommandBase iCommand):base(iCommand)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Enables the command only when the first selected view holds a real model object,
        /// protection allows the action, refresh is not paused, and the grid has a data provider
        /// with an available result set. The grid must also not sit inside a grid container, and
        /// there must be a range selection; otherwise Enabled stays false.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;

            ProtectionCheck lProtectionCheck = ProtectionCheck.Instance;

            if (iCommandContext != null && iCommandContext.FirstView!= null  && !(iCommandContext.FirstView.ModelObject is EaEmpty) && lProtectionCheck.IsActionAllowed())
            {

                EaModelWbApplication lModelApplication = EaTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject) as EaModelWbApplication;

                if (lModelApplication != null && !lModelApplication.IsRefreshPaused)
                {

                    EaItemGrid lEaItemGrid = EaTypes.Instance.TryGetEaItemGrid(iCommandContext.FirstView.ModelObject);

                    if (lEaItemGrid != null && lModelApplication != null && lEaItemGrid.DataProvider != null && EaSession.Instance.XlApplication.SelectionAsRange != null
                         && lEaItemGrid.DataProvider.IsResultSetAvailable() && !lEaItemGrid.IsPartOfGridContainer)
                    {
                        lEnabled = true;
                    }
                }
            }

            Enabled = lEnabled;

            // Visibility comes from the ribbon configuration alone and is set even when the
            // command is disabled.
            var visible = ((DrameVel.Cof.Interfaces.ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Tools.ConvertToFormula");
            Visible = visible;
        }

        /// <summary>
        /// Returns true when a grid was found, even if its sheet was protected and nothing was
        /// converted; returns false when there is no active workbook application or no grid.
        /// Exceptions are reported to the messenger and rethrown, and the finally block always
        /// clears the converting flag, finishes the document change, recalculates the selection
        /// context and relocks the workbook if it was unlocked.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoTicker.StartTime("ConvertToFormula");

            bool lResult = false;
            EaModelWbApplication lModelWbApplication = EaSession.Instance.ActiveWbApplication;

            if (lModelWbApplication != null)
            {
                ICofProtectionHelper lProtectionHelper = null;
                try
                {
                    EaItemGrid lSelectedGridInConverting = null;

                    // First execution takes the grid from the command context; Redo reuses the key
                    // stored by the previous run.
                    if (mUndoGridKey == null)
                    {
                        lSelectedGridInConverting = EaTypes.Instance.TryGetEaItemGrid(this.CommandContext.FirstView.ModelObject);
                    }
                    else
                    {
                        lSelectedGridInConverting = lModelWbApplication.ItemManager.GetItem(this.mUndoGridKey) as EaItemGrid;
                    }

                    if (lSelectedGridInConverting != null)
                    {
                        // On a sheet with protected contents the whole conversion is skipped, but
                        // the command still reports success below.
                        if (!lSelectedGridInConverting.EaRange.Worksheet.Worksheet.ProtectContents)
                        {
                            // Session-wide flag raised for the duration of the conversion and
                            // reset in the finally block.
                            EaSession.Instance.ConvertingToFormula = true;

                            ICofWorkbook lWorkbook = CrCofGlobals.CofExcelApplication.ActiveWorkbook;
                            // The workbook is unlocked before any sheet change; the helper is kept
                            // so the finally block can lock it again.
                            lProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lWorkbook, true);
                            lProtectionHelper.Unlock();
                            lModelWbApplication.OnDocumentPrepareForChange();
                           
                            ICrDataProvider lDataProvider = lSelectedGridInConverting.DataProvider;

                            Array lFormulaArray = null;
                            Array lFormatArray = null;

                            EaRange lGridRange = null;

                            if (mUseExternalKey)
                            {
								// Builds a map from each characteristic on the result-set axes,
								// and each node type of an assigned hierarchy, to the
								// presentations it still needs for formula generation.
								Dictionary<IInfoObject, List<Presentation>> lMissingItList = GetDimensionMissingDisplayKey(lSelectedGridInConverting);
                                if (lMissingItList != null && lMissingItList.Count > 0)
                                {
                                    // State is captured before presentations are added so Undo can
                                    // revert the query view.
                                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lDataProvider.CrQueryView.RefKey);
                                    mUndoQueryViewStateChange.CaptureState();

                                    BuildFormulaArray(lSelectedGridInConverting, out lFormulaArray, out lFormatArray);
                                    lGridRange = DeleteGrid(lSelectedGridInConverting);
                                    foreach (IInfoObject lIo in lMissingItList.Keys)
                                    {
                                        List<Presentation> lOriPresentations = null;
                                        if (lMissingItList.TryGetValue(lIo, out lOriPresentations))
                                        {
                                            foreach (Presentation lPresentation in lOriPresentations)
                                            {
                                                // A missing presentation is added to the result-set
                                                // presentations only if the info object lists it
                                                // among all its presentations.
                                                if (lIo.getPresentations().contains(lPresentation))
                                                {
                                                    lIo.getPresentationsForType(PresentationType.RESULT_SET).add(lPresentation);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    BuildFormulaArray(lSelectedGridInConverting, out lFormulaArray, out lFormatArray);
                                    lGridRange = DeleteGrid(lSelectedGridInConverting);
                                }
                            }
                            else
                            {
                                BuildFormulaArray(lSelectedGridInConverting, out lFormulaArray, out lFormatArray);
                                lGridRange = DeleteGrid(lSelectedGridInConverting);
                            }

                            // String conversion runs after the presentations were added, so
                            // GetFormula sees the added display keys; the result keeps the array's
                            // shape and bounds.
                            lFormulaArray = BuildStringFormulaFromFormulaCell(lDataProvider, lFormulaArray, mUseExternalKey);

                            // The rectangle finder groups cells with equal formats into rectangles
                            // relative to the grid range, so each format is applied once per
                            // rectangle.
                            EaRectangleFinderFormats lRectangleFinder = new EaRectangleFinderFormats(lFormatArray, lGridRange);
                            lRectangleFinder.FindRectangles();
                            EaWorksheet lWorksheet = lGridRange.Worksheet;

                            foreach (EaXllRangesDefFormat lFormatDef in lRectangleFinder.XllFormatDictionary.Values)
                            {
                                // Only General and percent formats are applied; every other format
                                // group is left unapplied.
                                if (lFormatDef.FormatString == "General" || lFormatDef.FormatString.EndsWith(" %"))
                                {
                                    lWorksheet.XllApplyFormats(lFormatDef, null);
                                }
                            }

                            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                                CoTicker.StartTime("ConvertToFormula.SetValue2");
                            IRange lFormulaRange = lGridRange.GetXlRange();
                            // All formula strings are written in one call to the whole former grid
                            // range.
                            lFormulaRange.SetValue2(lFormulaArray);
                            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                                CoLogger.Write(CoTicker.EndTime("ConvertToFormula.SetValue2") + ": ConvertToFormula.SetValue2");

                            // Lets the formula manager cache the newly written formula strings.
                            lModelWbApplication.FormulaManager.CacheNewFormulaStrings(lFormulaRange);

                            StringWriter lSw = new StringWriter();
                            XmlWriterSettings lWriterSettings = new XmlWriterSettings();
                            lWriterSettings.OmitXmlDeclaration = true;
                            XmlWriter lXmlWriter = XmlWriter.Create(lSw, lWriterSettings);

                            // The grid object is serialized without an XML declaration; this XML
                            // is what Undo reloads.
                            CrSession.Instance.GetNewApplicationSerializing(lModelWbApplication).WriteItem(lXmlWriter, lSelectedGridInConverting);
                            lXmlWriter.Close();

                            // Undo state is stored only after the sheet was written, so a failure
                            // earlier leaves the previous undo state untouched.
                            mUndoGridXml = lSw.ToString();
                            mUndoFormulas = lFormulaArray;
                            mUndoGridRange = lGridRange;
                            mUndoGridKey = lSelectedGridInConverting.Key.StringValue;
                            mUndoText = CoLanguageOptions.GetLocalizedText("msg.cmd.cnvToF.undo.txt", "Convert to Formula {0}", mUndoGridKey);
                        }

                        lResult = true;
                        // Also reached when the sheet was protected, so the change-finished
                        // notification follows every found grid.
                        lModelWbApplication.OnDocumentChangeFinished();
                    }
                    else
                    {
                        // No grid was found: a message is queued and the command returns false.
                        const int TEXTID_NO_DATA = 105077;
						CoMessengerConfig lMsgConfig = new CoMessengerConfig(CoeMessageType.Success, TEXTID_NO_DATA);
						CnSession.Instance.Messenger.Add(lMsgConfig);
                    }
                }
                catch (Exception ex)
                {
                    EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                    // The error is shown to the user and then rethrown, so callers still see the
                    // failure.
                    throw;
                }
                finally
                {
                    // Runs on success, on failure and on the protected-sheet path alike.
                    EaSession.Instance.ConvertingToFormula = false;
                    lModelWbApplication.OnDocumentFinallyAfterChange();
                    EaSession.Instance.RecalculateContextForCurrentSelection();
                    if (lProtectionHelper != null)
                    {
                        lProtectionHelper.Lock();
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoLogger.Write(CoTicker.EndTime("ConvertToFormula") + ": ConvertToFormula");

            return lResult;
        }

        /// <summary>
        /// Converts the formula cells copied form the grid matrix in the resultset to string formulas
        /// which can be place on Excel sheets.
        /// </summary>
        /// <param name="iFormulaCellValues">Grid matrix containing DP formulas</param>
        /// <param name="lUseExtenalKey"></param>
        /// <returns>String formulas</returns>
        private Array BuildStringFormulaFromFormulaCell(ICrDataProvider iDp, Array iFormulaCellValues, bool lUseExtenalKey)
        {
            // Builds one formula helper per call, bound to this data provider and the workbook's
            // Excel limits.
            EaFormulaHelper lFormulaHelper = new EaFormulaHelper(new EaExcelLimits((EaModelWbApplication)iDp.ModelApplication), iDp);
            // Cloning keeps the dimensions and lower bounds, so each string lands at the same
            // index as its source cell.
            Array rStringFormulas = (Array)iFormulaCellValues.Clone();
            // Loops use GetLowerBound and GetUpperBound, so arrays with any lower bound are
            // handled.
            int lRows = iFormulaCellValues.GetUpperBound(0);
            int lColumns = iFormulaCellValues.GetUpperBound(1);
            int lStartRow = iFormulaCellValues.GetLowerBound(0);
            int lStartColumn = iFormulaCellValues.GetLowerBound(1);
            for (int lRow = lStartRow; lRow <= lRows; lRow++)
            {
                for (int lColumn = lStartColumn; lColumn <= lColumns; lColumn++)
                {
                    EaGridFormulaCell lCell = (EaGridFormulaCell)iFormulaCellValues.GetValue(lRow, lColumn);
                    rStringFormulas.SetValue(lFormulaHelper.GetFormula(lCell, lUseExtenalKey, mIgnoreMixedCompPresentation), lRow, lColumn);
                }
            }
            return rStringFormulas;
        }

        /// <summary>
        /// Removes the grid and every item that directly depends on it, saving those items as XML
        /// for Undo, and returns the range the grid covered.
        /// </summary>
        private EaRange DeleteGrid(EaItemGrid lGrid)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoTicker.StartTime("ConvertToFormula.DeleteGrid");

            // The range is cloned before deletion so the returned range remains usable after the
            // grid is gone.
            EaRange lGridRange = lGrid.EaRange.Clone();

            lGrid.DeleteSpecial(false, false, false, false);

            List<ICrModel> lItemList = new List<ICrModel>();
            List<ICrModel> lItemToDelList = new List<ICrModel>();

            // Dependents are collected into a separate list first, so deleting items does not
            // alter the list being walked.
            lGrid.FindDirectlyDependingModels(lItemList);

            mUndoItemList = new List<string>();

            foreach (ICrModelItem lItemToDel in lItemList)
            {
                // An item is queued for deletion before serializing, so it is deleted even when
                // serialization throws an XmlException.
                lItemToDelList.Add(lItemToDel);
                try
                {
                    //Serialize the chart object and save it as xml                    
                    StringWriter lSw = new StringWriter();
                    XmlWriterSettings lWriterSettings = new XmlWriterSettings();
                    lWriterSettings.OmitXmlDeclaration = true;
                    XmlWriter lXmlWriter = XmlWriter.Create(lSw, lWriterSettings);

                    CrSession.Instance.GetNewApplicationSerializing(lGrid.ModelWbApplication).WriteItem(lXmlWriter, lItemToDel);
                    lXmlWriter.Close();

                    string lItem = lSw.ToString();
                    if (!string.IsNullOrEmpty(lItem))
                    {
                         // Inserting at index 0 reverses discovery order; empty serializations are
                         // not stored.
                         mUndoItemList.Insert(0, lItem);
                    }
                }
                catch (XmlException e)
                {
                    CoLogger.Write(e, CoLogger.Severity.Error);
                }
            }

            // Charts are removed through their own Delete overload with false; every other item
            // uses the plain Delete.
            foreach (ICrModelItem lItem in lItemToDelList)
            {
                EaItemChart lChart = lItem  as EaItemChart;
                if (lChart != null)
                {
                    lChart.Delete(false);
                }
                else
                {
                    lItem.Delete();
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoLogger.Write(CoTicker.EndTime("ConvertToFormula.DeleteGrid") + ": ConvertToFormula.DeleteGrid");

            return lGridRange;
        }

        /// <summary>
        /// Adds the presentations a characteristic is missing and, when a hierarchy is assigned,
        /// those missing for each of its node types.
        /// </summary>
        private void GetMissingPresentation(Dictionary<IInfoObject, List<Presentation>> iMessingPresentationDic, IQvCharacteristic iDim)
        {
            List<Presentation> lMissingPresentations = GetMissingPresentationList(iDim);
            // Dictionary.Add throws ArgumentException if this info object already has an entry,
            // and an entry is added even when the list is empty.
            iMessingPresentationDic.Add(iDim, lMissingPresentations);

            // The hierarchy's extended node types are walked by index through the Java list
            // interface.
            if (((ICharacteristic)iDim).isHierarchyAssigned())
            {
                java.util.List l  = (java.util.List)iDim.getHierarchy().getNodeTypesExt();
                int lSize2 = l.size();
                for (int l2 = 0; l2 < lSize2; l2++)
                {
                    INodeType lNodeType = (INodeType)l.get(l2);
                    lMissingPresentations = GetMissingPresentationList(lNodeType);
                    iMessingPresentationDic.Add(lNodeType, lMissingPresentations);
                }
            }
        }

        /// <summary>
        /// Returns at most one presentation: a compound object needs the mixed-compound display
        /// key, any other needs the plain display key, and each is added only if absent from the
        /// result-set presentations. Example: a non-compound characteristic showing only its text
        /// gets DISPLAY_KEY, and one already showing DISPLAY_KEY gets an empty list.
        /// </summary>
        private static List<Presentation> GetMissingPresentationList(IInfoObject iDim)
        {
            bool IsDisplayKey = false;
            bool IsMix = false;
            List<Presentation> lMissingPresentations = new List<Presentation>();
            java.util.List lPresentationL = iDim.getPresentationsForType(PresentationType.RESULT_SET);
            int lLen = lPresentationL.size();
            for (int lCnt = 0; lCnt < lLen; lCnt++)
            {
                Presentation lPres = (Presentation)lPresentationL.get(lCnt);
                if (lPres.Equals(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT))
                {
                    IsMix = true;
                }
                else if (lPres.Equals(Presentation.DISPLAY_KEY))
                {
                    IsDisplayKey = true;
                }
            }
            // For a compound object the plain display key is not checked, and for a non-compound
            // one the mixed form is not checked.
            if (iDim.isCompound())
            {
                if (!IsMix)
                {
                    lMissingPresentations.Add(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
                }
            }
            else
            {
                if (!IsDisplayKey)
                {
                    lMissingPresentations.Add(Presentation.DISPLAY_KEY);
                }
            }
            return lMissingPresentations;
        }

        //detect all the characteristics and attributes which are missing a display key but the display key is necessary for their
        //formula representation
        private Dictionary<IInfoObject, List<Presentation>> GetDimensionMissingDisplayKey(EaItemGrid iGrid)
        {
            // Every characteristic found gets an entry, even with an empty list, so the caller's
            // Count check is nonzero whenever either axis has a characteristic.
            Dictionary<IInfoObject, List<Presentation>> lResult = new Dictionary<IInfoObject, List<Presentation>>();
            IResultSet lResultSet = iGrid.DataProvider.CrQueryView.GetResultSet();

            IRsAxis lColumnAxis = lResultSet.getColumnsAxis();
            IRsAxisTuple lTuple = null;
            if (lColumnAxis != null && lColumnAxis.size() > 0)
            {
                // Characteristics are read from the first tuple of the column axis only; an empty
                // or missing axis is skipped.
                lTuple = lColumnAxis.getTuple(0);
                for (int lfp = 0, lLen = lTuple.size(); lfp < lLen; lfp++)
                {
                    IQvCharacteristic lDim = lTuple.getCharacteristic(lfp);
                    GetMissingPresentation(lResult, lDim);
                }
            }

            // The same is done for the row axis, reusing the axis variable.
            lColumnAxis = lResultSet.getRowsAxis();
            lTuple = null;
            if (lColumnAxis != null && lColumnAxis.size() > 0)
            {
                lTuple = lColumnAxis.getTuple(0);
                for (int lfp = 0, lLen = lTuple.size(); lfp < lLen; lfp++)
                {
                    IQvCharacteristic lDim = lTuple.getCharacteristic(lfp);
                    GetMissingPresentation(lResult, lDim);
                }
            }

            return lResult;
        }

        /// <summary>
        /// Undoes the action Convert to Formulas
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
            bool returnValue = false;
            if (mUndoGridRange != null && mUndoFormulas != null && mUndoGridXml != null)
            {
                // Excel returns a one-based two-dimensional array for a multi-cell range, and a
                // single value otherwise, which fails the Array test.
                object lFormulas = mUndoGridRange.GetXlRange().Formula;
                if (lFormulas is Array)
                {
                    if (IsArrayAreEquals((Array)lFormulas, mUndoFormulas))
                    {
                        EaModelWbApplication lModelApplication = EaSession.Instance.ActiveWbApplication;
                        ICofProtectionHelper lProtectionHelper = null;

                        try
                        {

                            ICofWorkbook lWorkbook = lModelApplication.CofWorkbook;
                            lProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(lWorkbook, true);
                            lProtectionHelper.Unlock();
                            lModelApplication.OnDocumentPrepareForChange();

                            // The query view change is reverted before the grid is reloaded, so
                            // the grid is rebuilt with its original presentations.
                            if (mUndoQueryViewStateChange != null)
                            {
                                mUndoQueryViewStateChange.Undo();
                            }

                            // The formula cells are emptied first so the grid is read back into a
                            // cleared range.
                            mUndoGridRange.GetXlRange().SetValue2("");

                            XmlDocument lDoc = new XmlDocument();
                            using (XmlReader lReader = FortifiedXmlReaderFactory.Create(new StringReader(mUndoGridXml)))
                            {
                                lDoc.Load(lReader);
                            }
                            XmlElement lRootElement = lDoc.DocumentElement;

                            CrApplicationSerializing lApplicationSerializing = CrSession.Instance.GetNewApplicationSerializing(CrSession.Instance.ActiveApplication);
                            // Reading the grid XML recreates the grid through the serializer of
                            // the active application.
                            lApplicationSerializing.ReadItem(lRootElement);

                            // Dependent items are replayed in stored order; an item whose XML
                            // fails to parse is logged and skipped while the rest are still
                            // restored.
                            foreach (string lXmlItem in mUndoItemList)
                            {
                                try
                                {
                                    lDoc = new XmlDocument();
                                    using (XmlReader lReader = FortifiedXmlReaderFactory.Create(new StringReader(lXmlItem)))
                                    {
                                        lDoc.Load(lReader);
                                    }

                                    lRootElement = lDoc.DocumentElement;
                                    lApplicationSerializing.ReadItem(lRootElement);
                                }
                                catch (XmlException e)
                                {
                                    CoLogger.Write(e, CoLogger.Severity.Error);
                                }
                            }
                            returnValue = true;
                            lModelApplication.OnDocumentChangeFinished();
                        }
                        finally
                        {
                            lModelApplication.OnDocumentFinallyAfterChange();
                            if (lProtectionHelper != null)
                            {
                                lProtectionHelper.Lock();
                            }
                        }
                    }
                    else
                    {

                        // The sheet no longer matches the written formulas, so undo is refused
                        // with a message.
                        const int TEXTID_CONVERTCMD_CANNOTUNDO = 105080;
						CoMessengerConfig lMsgConfig = new CoMessengerConfig(CoeMessageType.Success, TEXTID_CONVERTCMD_CANNOTUNDO);
						CnSession.Instance.Messenger.Add(lMsgConfig);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Requests a redisplay and reruns the conversion, which finds the grid by the key stored
        /// on the first run.
        /// </summary>
        public override bool Redo()
        {
            EaSession.Instance.RaiseRedisplayNecessary(null);
            return this.ExecuteCommand();
        }

        /// <summary>
        /// Tests if the entries in both Arrays are same
        /// </summary>
        /// <param name="lArr1"></param>
        /// <param name="lArr2"></param>
        /// <returns></returns>
        private static bool IsArrayAreEquals(Array lArr1, Array lArr2)
        {
            // Both arrays null counts as equal; exactly one null counts as unequal.
            bool lResource = true;

            if (lArr1 != null && lArr2 != null)
            {
                // Only total element counts are compared before the cell loop; the second array's
                // bounds are never read.
                if (lArr1.Length != lArr2.Length)
                {
                    lResource = false;
                }
                else
                {
					int lRows = lArr1.GetUpperBound(0);
					int lColumns = lArr1.GetUpperBound(1);		
                    int lStartRow = lArr1.GetLowerBound(0);
                    int lStartColumn = lArr1.GetLowerBound(1);
                    
                    // The outer loop stops once a mismatch clears the flag; the break inside only
                    // leaves the inner loop.
                    for (int lRow = lStartRow; lRow <= lRows && lResource; lRow++)
                    {
                        for (int lColumn = lStartColumn; lColumn <= lColumns; lColumn++)
                        {
                            // The first array is the one-based live range and the second is
                            // zero-based, hence the offset by one. Example: cell (1,1) of the
                            // range is compared with element (0,0) of the stored formulas.
                            string lStr2 = (string)lArr2.GetValue(lRow - 1, lColumn - 1);
                            string lStr1 = (string)lArr1.GetValue(lRow, lColumn);
                            // An empty stored value matches only an empty live value.
                            if (string.IsNullOrEmpty(lStr2))
                            {
                                if (string.IsNullOrEmpty(lStr1))
                                {
                                    continue;
                                }
                                else
                                {
                                    lResource = false;
                                    break;
                                }
                            }

                            // A leading apostrophe on the stored value is dropped before
                            // comparing, so a stored 'abc matches a live value abc.
                            if (lStr2.IndexOf('\'') == 0)
                            {
                                lStr2 = lStr2.Substring(1);
                            }
                            if (!lStr2.Equals(lStr1))
                            {
                                lResource = false;
                                break;
                            }
                        }
                    }
                }
            }
            else if (lArr1 == null && lArr2 != null)
            {
                lResource = false;
            }
            else if (lArr1 != null && lArr2 == null)
            {
                lResource = false;
            }
            return lResource;
        }


        /// <summary>
        /// Produces two arrays from the grid: formula cells indexed [row, column], and number
        /// formats indexed [column, row]. Format entries stay null except for hierarchy tuple
        /// cells, percent data cells when the grid has scaling factors, and text-formatted data
        /// cells.
        /// </summary>
        private void BuildFormulaArray(EaItemGrid iGrid, out Array iValues, out Array iFormats)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoTicker.StartTime("BuildFormulaArray");

            EaFormulaHelper lFormulaHelper = new EaFormulaHelper(new EaExcelLimits(iGrid.ModelWbApplication), iGrid.DataProvider);

            int lStartRow = 0;
            // Both arrays span the whole grid from index zero. Example: a grid with 4 rows and 3
            // columns gives lRows = 3 and lNoOfRows = 4.
            int lRows = iGrid.Grid.getRowsCount() - 1;
            int lNoOfRows = 1 + lRows - lStartRow;
            int lStartColumn = 0;
            int lColumns = iGrid.Grid.getColumnsCount() - 1;
            int lNoOfColumns = 1 + lColumns - lStartColumn;

            iValues = Array.CreateInstance(typeof(object), lNoOfRows, lNoOfColumns);
            // The format array is created with columns first, matching the column-then-row
            // indexing used when its values are set and by the rectangle finder.
            iFormats = Array.CreateInstance(typeof(object), lNoOfColumns, lNoOfRows);

            ICrGridCell lCell;
            EaGridFormulaCell lFormulaCell = null;

            string lNumberformat = null;
            CrBicsResultSetHelper lRSHelper = new CrBicsResultSetHelper();

            for (int lRow = 0; lRow < lNoOfRows; lRow++)
            {
                for (int lColumn = 0; lColumn < lNoOfColumns; lColumn++)
                {
                    // getCell takes the column first and the row second.
                    lCell = iGrid.Grid.getCell(lColumn, lRow);

                    lFormulaCell = lFormulaHelper.GetCellFormulaAsFormulaCell(lCell);

                    if (lCell is ICrTupleElementCell)
                    {
                        if (((ICrTupleElementCell)lCell).IsHierarchyCell)
                        {
                            // Hierarchy tuple cells are forced to General so the format loop in
                            // ExecuteCommand applies it.
                            iFormats.SetValue("General", lColumn, lRow);
                        }
                    }
                    else if (lCell is ICrDataCell)
                    {
                        IRsDataCell lRSDataCell = ((ICrDataCell)lCell).RsDataCell;
                        if (lRSDataCell != null)
                        {
                            bool lSkipConditionalFormats;
                            // With scaling factors, a percent cell keeps its own computed format;
                            // the skip-conditional-formats output is not used.
                            if (iGrid.Grid.Settings.HasScalingFactors && ((IRsDataCellCoreValues)lRSDataCell).getValueType() == Value.PERCENT)
                            {
                                lNumberformat = (iGrid).GetCellFormat(lCell, true, out lSkipConditionalFormats);
                                iFormats.SetValue(lNumberformat, lColumn, lRow);

                            }
                            else
                            {
                                lNumberformat = (iGrid).GetCellFormat(lCell, true, out lSkipConditionalFormats);
                                // The text format @ is replaced by General; any other format is
                                // not stored in the array.
                                if (lNumberformat.Equals("@"))
                                {
                                    lNumberformat = "General";
                                    iFormats.SetValue(lNumberformat, lColumn, lRow);
                                }
                            }
                        }
                    }
                    // Every cell's formula cell is stored, whatever its type, so the formula array
                    // has no gaps.
                    iValues.SetValue(lFormulaCell, lRow, lColumn);
                    lFormulaCell = null;
                }
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
                CoLogger.Write(CoTicker.EndTime("BuildFormulaArray") + ": BuildFormulaArray");
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// Null until a conversion has completed.
        /// </summary>
        public override string UndoRedoDisplayText => mUndoText;

        #endregion Properties
    }
}
