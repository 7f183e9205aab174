/*
 * Inserts info-field formulas at the active Excel cell and makes each insertion undoable and
 * redoable. Most field kinds get a label formula and a value formula, written side by side into
 * the selected cell and the cell to its right. VerifyRange checks those two cells first and can
 * offer to clear them, while list-style fields write one formula into a single cell after
 * IsRangeFree. The private helper class does each insertion and records the formulas, addresses
 * and flags that InternalUndo and InternalRedo later replay. The command keeps that helper in a
 * field for its own Undo and Redo, while the static entry points serialize a fresh helper to an
 * XML undo buffer and rebuild it in the static Undo and Redo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    ///   Command to insert info field formulas to the active sheet.
    /// </summary>
    [Serializable]
    public class EaCommandValueListInsertInfoField : CoCommandValueListBase
    {
        #region Private member variables
        /// <summary>
        /// Text for undo/redo of the command.
        /// </summary>
        private string _undoText;

        /// <summary>
        /// Helper holding the undo/redo information of the last execution.
        /// </summary>
        private EaInsertFormulasHelper _insertFormulasHelper;
        #endregion

        #region Inner classes
        /// <summary>
        /// Helper class to handle formula insertion.
        /// </summary>
        [Serializable]
        private class EaInsertFormulasHelper
        {
            /// <summary>
            /// Formula written into the value cell. InternalRedo rewrites it and treats null as
            /// nothing to redo. In the last-data-update case with a second row it holds that second
            /// row's value formula, because the local variable is overwritten before it is stored.
            /// </summary>
            internal string mGetInfoValueFormula;
            /// <summary>
            /// Formula written into the label cell. The single-formula list fields never set it, so
            /// it stays null for them.
            /// </summary>
            internal string mGetInfoLabelFormula;
            /// <summary>
            /// Address of the value cell, which is the right neighbour of the selected cell. For
            /// single-formula fields it is the selected cell itself. When the last-data-update case
            /// adds a second row, it is the right cell of that lower row, so it closes the 2x2
            /// block.
            /// </summary>
            internal EaRange mGetInfoValueRangeAddress;
            /// <summary>
            /// Address of the selected cell that holds the label. In the two-row case its P is the
            /// start of the block that undo clears and redo refills.
            /// </summary>
            internal EaRange mGetInfoLabelRangeAddress;
            /// <summary>
            /// True when a label cell was written, so undo clears it and redo rewrites it. False
            /// for the single-formula list fields, whose only cell is the value cell.
            /// </summary>
            internal bool mIncludeLabel;
            /// <summary>
            /// Worksheet type id the sheet had before ExecuteCommand switched it to the AO type. It
            /// stays null on the static entry paths and on the merged-runtime variables path, and
            /// undo then leaves the worksheet type unchanged.
            /// </summary>
            internal string mUndoWorksheetId;
            /// <summary>
            /// Set only when the last-data-update case added a second row. Undo then clears, and
            /// redo refills, the whole rectangle from the label address to the value address
            /// instead of handling single cells.
            /// </summary>
            internal bool mClearFullRangeOnUndo;
            /// <summary>
            /// The four formulas of the two-row case in row order: first label, first value, second
            /// label, second value. InternalRedo reads them back by position; the list is null in
            /// every other case.
            /// </summary>
            internal List<string> mRedoFormulaList;
            /// <summary>
            /// True for the single-cell list formulas. Redo then skips applying the Formula style
            /// to the value cell.
            /// </summary>
            internal bool mIsArrayFormula;

            /// <summary>
            /// Inserts a formula in the specified cell.
            /// </summary>
            /// <param name="requestedCellRange">Cell where formula should be inserted.</param>
            /// <param name="dataProvider">Name of the data source.</param>
            /// <param name="modelKey">InfoField type.</param>
            /// <returns>true if the formula has been inserted, false otherwise.</returns>
            public bool InsertDataSourceInfoField(IRange requestedCellRange, ICrDataProvider dataProvider,
                                                  string modelKey)
            {
                // Each required argument is checked before the sheet is touched; a missing one is
                // logged and thrown with message id 105033.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (dataProvider == null)
                {
                    var ex = new CoArgumentNullException(105033, "dataProvider");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (String.IsNullOrEmpty(modelKey))
                {
                    var ex = new CoArgumentNullException(105033, "modelKey");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                // Nothing is written to a sheet whose contents are protected. The else branch only
                // posts message 105075, and the method returns false.
                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    // VerifyRange returns the right-hand value cell and the two-cell range, and
                    // may already have asked the user to clear them. A false result means nothing
                    // is written and the method returns false.
                    var rangesOk = EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange, out IRange secondRange,
                                                                                 out IRange requestedWholeRange);
                    // Stays empty unless a second row is needed. A non-empty key later triggers
                    // the second insertion and the saving of redo formulas.
                    var lastDataUpToDatenessKey = String.Empty;
                    IRange infoFieldRangeLastData = null;

                    if (rangesOk)
                    {
                        // check for last update meta data flag
                        if (modelKey.Equals(CreInfoFieldType.LastDataUpdate.ToString()))
                        {
                            // The query view and its result set may be absent. The
                            // null-conditional chain then leaves min and max null, and no second
                            // row is added.
                            var result = dataProvider.CrQueryView?.GetResultSet();
                            var min = result?.getDataUpToDateness();
                            var max = result?.getMaximumDataUpToDateness();

                            // A second row for the maximum is added only when the earliest and
                            // latest up-to-dateness values differ. Equal values give the usual
                            // single label/value pair.
                            if (min != null && max != null && !min.Equals(max))
                            {
                                var modelKeyExt = CreInfoFieldType.LastDataUpdateMaximum.ToString();
                                // GetCell(1, 0) is the right neighbour in VerifyRange, so
                                // GetCell(0, 1) is the cell below. This second check overwrites
                                // secondRange with the right cell of that lower row, which makes
                                // the value address recorded later the lower-right corner of a 2x2
                                // block.
                                rangesOk = EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange.GetCell(0, 1), out secondRange,
                                                                                         out infoFieldRangeLastData);
                                lastDataUpToDatenessKey = modelKeyExt;
                                // Created here and filled only in the second insertion further
                                // down, where all four formulas are appended in row order.
                                mRedoFormulaList = new List<string>();
                            }
                        }

                    }

                    if (rangesOk)
                    {
                        // The label formula is built from the field key alone. A null result is
                        // reported as message 105035 with the key, and InsertFormulasInSheet then
                        // writes nothing for the pair.
                        var getInfoLabelFormula = EaCommandValueListInsertInfoField.GetInfoLabelFormula(modelKey);
                        if (getInfoLabelFormula == null)
                        {
                            var message = new CoMessengerConfig(CoeMessageType.Error, 105035);
                            message.Var1 = modelKey;
                            CnSession.Instance.Messenger.Add(message);
                        }

                        // The value formula carries the data provider key and the field key. For
                        // example, provider key DS_1 and field key KeyDate give =NAME("DS_1",
                        // "KeyDate"), where NAME is FormulaNames.SAPGetSourceInfo.
                        var getInfoValueFormula =
                            EaCommandValueListInsertInfoField.GetDataSourceFormula(dataProvider.Key.StringValue, modelKey);
                        // Both formulas go into the two-cell range in one write, label left and
                        // value right.
                        EaCommandValueListInsertInfoField.InsertFormulasInSheet(requestedWholeRange, getInfoLabelFormula, getInfoValueFormula);

                        // Stored before the second-row block reuses the local variables, so the
                        // recorded label formula and address stay those of the first row.
                        mGetInfoLabelFormula = getInfoLabelFormula;

                        // check for last update missing display flag
                        if (String.IsNullOrEmpty(lastDataUpToDatenessKey) == false)
                        {
                            // save redo formulas
                            mRedoFormulaList.Add(getInfoLabelFormula);
                            // The first pair is saved before the locals are reassigned to the
                            // maximum row's formulas.
                            mRedoFormulaList.Add(getInfoValueFormula);

                            // insert missing display
                            getInfoLabelFormula = EaCommandValueListInsertInfoField.GetInfoLabelFormula(lastDataUpToDatenessKey);
                            // Same construction as the first pair, but with the maximum key,
                            // written into the lower row found by the second VerifyRange call.
                            getInfoValueFormula = EaCommandValueListInsertInfoField.GetDataSourceFormula(dataProvider.Key.StringValue, lastDataUpToDatenessKey);
                            EaCommandValueListInsertInfoField.InsertFormulasInSheet(infoFieldRangeLastData, getInfoLabelFormula, getInfoValueFormula);

                            // save redo formulas
                            mRedoFormulaList.Add(getInfoLabelFormula);
                            // After this append the list holds four entries, which InternalRedo
                            // lays out over the 2x2 block row by row.
                            mRedoFormulaList.Add(getInfoValueFormula);

                            // clear full range on undo (restore overridden missing display cell)
                            mClearFullRangeOnUndo = true;
                        }

                        // The label address is the selected cell, turned into an EaRange against
                        // the provider's workbook application. This lets it be serialized with the
                        // helper and resolved again for undo and redo.
                        mGetInfoLabelRangeAddress = new EaRange();
                        mGetInfoLabelRangeAddress.CreateFromXlRange(requestedCellRange,
                                                                    dataProvider.ModelApplication as EaModelWbApplication);
                        // In the two-row case this is the maximum row's value formula.
                        // InternalRedo uses the list instead whenever mClearFullRangeOnUndo is
                        // set.
                        mGetInfoValueFormula = getInfoValueFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        // secondRange is the right neighbour, or in the two-row case the
                        // lower-right cell from the second VerifyRange call.
                        mGetInfoValueRangeAddress.CreateFromXlRange(secondRange, dataProvider.ModelApplication as EaModelWbApplication);
                        mIncludeLabel = true;
                        returnValue = true;
                    }
                }
                else
                {
                    // Protected sheet: message 105075 is posted and returnValue stays false.
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }

            /// <summary>
            /// Inserts a formula in the specified cell.
            /// </summary>
            /// <param name="requestedCellRange">Cell where formula should be inserted.</param>
            /// <param name="dataProvider">Name of the data source.</param>
            /// <param name="dimensionKey">InfoField type.</param>
            /// <returns>true if the formula has been inserted, false otherwise.</returns>
            public bool InsertDimensionFilterInfoField(IRange requestedCellRange, ICrDataProvider dataProvider,
                                                       string dimensionKey)
            {
                // Same argument checks and message id 105033 as the data source variant. An empty
                // dimension key counts as missing.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (dataProvider == null)
                {
                    var ex = new CoArgumentNullException(105033, "dataProvider");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (String.IsNullOrEmpty(dimensionKey))
                {
                    var ex = new CoArgumentNullException(105033, "dimensionKey");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                // Protected sheets are refused with message 105075, as in the other insert
                // methods.
                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    var rangesOk = EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange, out IRange secondRange,
                                                                                 out IRange requestedWholeRange);

                    if (rangesOk)
                    {
                        // The label asks for the dimension's Name, and the value for its effective
                        // filter. For example, provider DS_1 and dimension D give =NAME("DS_1",
                        // "D", "Name"), where NAME is FormulaNames.SAPGetDimensionInfo. Keys are
                        // put inside quotes as given.
                        var getInfoLabelFormula = String.Format("={0}(\"{1}\", \"{2}\", \"{3}\")",
                                                                EaUdfBase.FormulaNames.SAPGetDimensionInfo, dataProvider.Key.StringValue, dimensionKey, "Name");
                        var getInfoValueFormula = String.Format("={0}(\"{1}\", \"{2}\")",
                                                                EaUdfBase.FormulaNames.SAPGetDimensionEffectiveFilter, dataProvider.Key.StringValue, dimensionKey);
                        // Written as one label/value pair. No second row exists on this path, so
                        // mClearFullRangeOnUndo stays false.
                        EaCommandValueListInsertInfoField.InsertFormulasInSheet(requestedWholeRange, getInfoLabelFormula, getInfoValueFormula);

                        mGetInfoLabelFormula = getInfoLabelFormula;
                        mGetInfoLabelRangeAddress = new EaRange();
                        // Both addresses are resolved against the provider's workbook application,
                        // like in the data source variant.
                        mGetInfoLabelRangeAddress.CreateFromXlRange(requestedCellRange,
                                                                    dataProvider.ModelApplication as EaModelWbApplication);
                        mGetInfoValueFormula = getInfoValueFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        mGetInfoValueRangeAddress.CreateFromXlRange(secondRange, dataProvider.ModelApplication as EaModelWbApplication);
                        mIncludeLabel = true;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }

            /// <summary>
            /// Inserts Effective Filteres as array formula.
            /// </summary>
            /// <param name="requestedCellRange">Cell where formula should be inserted.</param>
            /// <param name="dataProvider">Name of the dataProvider.</param>
            /// <returns>true if the formula has been inserted, false otherwise.</returns>
            public bool InsertEffectiveFilters(IRange requestedCellRange, ICrDataProvider dataProvider)
            {
                // Verbose trace lines mark entry, the free-range result, the target address with
                // its formula, and the return value.
                CoLogger.Write("Entering InsertEffectiveFilters", CoLogger.Severity.Verbose, null);
                // The provider is required here, unlike InsertVariablesFormula, because its key
                // goes into the formula.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (dataProvider == null)
                {
                    var ex = new CoArgumentNullException(105033, "dataProvider");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    // Only the selected cell is checked, because this formula occupies one cell.
                    // If the cell has content, the user is asked whether to clear it.
                    var isRangeFree = EaCommandValueListInsertInfoField.IsRangeFree(requestedCellRange);
                    CoLogger.Write("isRangeFree: " + isRangeFree.ToString(), CoLogger.Severity.Verbose, null);
                    if (isRangeFree)
                    {
                        // One-argument list formula built from the provider key, e.g.
                        // =NAME("DS_1") with NAME from FormulaNames.SAPListOfEffectiveFilters.
                        var getInfoFormula = String.Format("={0}(\"{1}\")",
                                                           EaUdfBase.FormulaNames.SAPListOfEffectiveFilters,
                                                           dataProvider.Key.StringValue);
                        CoLogger.Write("Setting into range '" + requestedCellRange.Address + "' the formula '" +
                                           getInfoFormula + "'", CoLogger.Severity.Verbose, null);
                        // Written through Formula on the selected cell only, not through the
                        // two-cell array write used for label/value pairs.
                        requestedCellRange.Formula = getInfoFormula;

                        // Marks the value as a list formula, so redo rewrites it without applying
                        // the Formula style.
                        mIsArrayFormula = true;

                        mGetInfoValueFormula = getInfoFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        // This address is resolved against the active workbook application rather
                        // than the provider's.
                        mGetInfoValueRangeAddress.CreateFromXlRange(requestedCellRange, EaSession.Instance.ActiveWbApplication);
                        // No label was written, so undo and redo touch only this one cell.
                        mIncludeLabel = false;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                CoLogger.Write("Levaing InsertEffectiveFilters with returnValue: " + returnValue.ToString(), CoLogger.Severity.Verbose, null);
                return returnValue;
            }

            /// <summary>
            /// Inserts Variables as array formula.
            /// </summary>
            /// <param name="requestedCellRange">Cell where formula should be inserted.</param>
            /// <param name="dataProvider">Name of the dataProvider.</param>
            /// <returns>true if the formula has been inserted, false otherwise.</returns>
            public bool InsertVariablesFormula(IRange requestedCellRange, ICrDataProvider dataProvider)
            {
                // Only the range is required. A null provider is allowed and switches the formula
                // to the key ALL.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    // Only the selected cell is checked, as with the other single-cell list
                    // formulas.
                    var rangesOk = EaCommandValueListInsertInfoField.IsRangeFree(requestedCellRange);
                    if (rangesOk)
                    {
                        // With no provider, as on the merged-runtime path in ExecuteCommand, the
                        // formula lists variables for key ALL; otherwise it uses the provider's
                        // key.
                        var key = "ALL";
                        if (dataProvider != null)
                        {
                            key = dataProvider.Key.StringValue;
                        }
                        var getInfoFormula = String.Format("={0}(\"{1}\")",
                                                           EaUdfBase.FormulaNames.SAPListOfVariables,
                                                           key);
                        // Same single-cell write and bookkeeping as InsertEffectiveFilters.
                        requestedCellRange.Formula = getInfoFormula;
                        mIsArrayFormula = true;

                        mGetInfoValueFormula = getInfoFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        mGetInfoValueRangeAddress.CreateFromXlRange(requestedCellRange, EaSession.Instance.ActiveWbApplication);
                        mIncludeLabel = false;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }

            /// <summary>
            /// Inserts a formula in the specified cell.
            /// </summary>
            /// <param name="requestedCellRange">Cell where formula should be inserted.</param>
            /// <param name="modelKey">InfoField type.</param>
            /// <returns>true if the formula has been inserted, false otherwise.</returns>
            public bool InsertWorkbookInfoField(IRange requestedCellRange, string modelKey)
            {
                // No data provider is involved, so only the range and the field key are checked.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (String.IsNullOrEmpty(modelKey))
                {
                    var ex = new CoArgumentNullException(105033, "modelKey");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    // Same two-cell layout and clearing prompt as the data source fields.
                    var rangesOk = EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange, out IRange secondRange,
                                                                                 out IRange requestedWholeRange);
                    if (rangesOk)
                    {
                        var getInfoLabelFormula = EaCommandValueListInsertInfoField.GetInfoLabelFormula(modelKey);
                        if (getInfoLabelFormula == null)
                        {
                            var message = new CoMessengerConfig(CoeMessageType.Error, 105035);
                            message.Var1 = modelKey;
                            CnSession.Instance.Messenger.Add(message);
                        }

                        // The value formula carries only the field key, e.g. =NAME("K") with NAME
                        // from FormulaNames.SAPGetWorkbookInfo.
                        var getInfoValueFormula = EaCommandValueListInsertInfoField.GetWorkbookFormula(modelKey);
                        EaCommandValueListInsertInfoField.InsertFormulasInSheet(requestedWholeRange, getInfoLabelFormula, getInfoValueFormula);

                        mGetInfoLabelFormula = getInfoLabelFormula;
                        mGetInfoLabelRangeAddress = new EaRange();
                        // Addresses come from the active workbook application, since no provider
                        // supplies one.
                        mGetInfoLabelRangeAddress.CreateFromXlRange(requestedCellRange, EaSession.Instance.ActiveWbApplication);
                        mGetInfoValueFormula = getInfoValueFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        mGetInfoValueRangeAddress.CreateFromXlRange(secondRange, EaSession.Instance.ActiveWbApplication);
                        mIncludeLabel = true;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }

            /// <summary>
            /// This method creates the formula for the variable and inserts it.
            /// </summary>
            /// <param name="requestedCellRange">Cell selection.</param>
            /// <param name="dataSourceAlias">Name of the DataSource.</param>
            /// <param name="variableKey">Key of the variable.</param>
            /// <returns>True, if the formula will get inserted, false otherwise.</returns>
            public bool InsertVariableInfoField(IRange requestedCellRange, string dataSourceAlias, string variableKey)
            {
                // The alias and the variable key must both be non-empty; each failure throws with
                // message id 105033.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (String.IsNullOrEmpty(dataSourceAlias))
                {
                    var ex = new CoArgumentNullException(105033, "dataSourceAlias");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                if (String.IsNullOrEmpty(variableKey))
                {
                    var ex = new CoArgumentNullException(105033, "variableKey");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    var rangesOk = EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange, out IRange secondRange,
                                                                                 out IRange requestedWholeRange);

                    if (rangesOk)
                    {
                        // Both cells use the same variable formula and differ only in the last
                        // argument. For example, alias Q1 and key V give label ...("Q1", "V",
                        // "Description") and value ...("Q1", "V", "Value").
                        var getInfoLabelFormula = String.Format("={0}(\"{1}\", \"{2}\", \"{3}\")",
                                                                EaUdfBase.FormulaNames.SAPGetVariable,
                                                                dataSourceAlias, variableKey, "Description");
                        var getInfoValueFormula = String.Format("={0}(\"{1}\", \"{2}\", \"{3}\")",
                                                                EaUdfBase.FormulaNames.SAPGetVariable,
                                                                dataSourceAlias, variableKey, "Value");
                        // Written as one pair into the selected cell and its right neighbour.
                        EaCommandValueListInsertInfoField.InsertFormulasInSheet(requestedWholeRange, getInfoLabelFormula, getInfoValueFormula);


                        mGetInfoLabelFormula = getInfoLabelFormula;
                        mGetInfoLabelRangeAddress = new EaRange();
                        // Both addresses are resolved against the active workbook application.
                        mGetInfoLabelRangeAddress.CreateFromXlRange(requestedCellRange,
                                                                    EaSession.Instance.ActiveWbApplication);
                        mGetInfoValueFormula = getInfoValueFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        mGetInfoValueRangeAddress.CreateFromXlRange(secondRange,
                                                                    EaSession.Instance.ActiveWbApplication);
                        mIncludeLabel = true;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }

            /// <summary>
            /// This method creates the formula for the measure filters and inserts it.
            /// </summary>
            /// <param name="requestedCellRange">Cell selection.</param>
            /// <param name="dataSourceAlias">Name of the DataSource.</param>
            /// <param name="display">The segment to be returned to the interface.</param>
            /// <returns>True, if the formula will get inserted, false otherwise.</returns>
            public bool InsertMeasureFiltersInfoField(IRange requestedCellRange, string dataSourceAlias, string display)
            {
                // The range and the alias are checked; display is not.
                if (requestedCellRange == null)
                {
                    var ex = new CoArgumentNullException(105033, "requestedCellRange");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                // display is passed to String.Format unchecked, so a null display yields an empty
                // quoted argument.
                if (String.IsNullOrEmpty(dataSourceAlias))
                {
                    var ex = new CoArgumentNullException(105033, "dataSourceAlias");
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    throw ex;
                }

                var returnValue = false;

                if (requestedCellRange.Worksheet.ProtectContents == false)
                {
                    // One cell only, as the measure filter list is a single formula.
                    var rangesOk = EaCommandValueListInsertInfoField.IsRangeFree(requestedCellRange);

                    if (rangesOk)
                    {
                        // For example, alias Q1 and display D give =NAME("Q1", "D") with NAME from
                        // FormulaNames.SAPListOfMeasureFilters.
                        var getInfoValueFormula = String.Format("={0}(\"{1}\", \"{2}\")",
                                                                EaUdfBase.FormulaNames.SAPListOfMeasureFilters,
                                                                dataSourceAlias, display);

                        // Single-cell write with the array flag set, so redo will not restyle it.
                        requestedCellRange.Formula = getInfoValueFormula;
                        mIsArrayFormula = true;

                        mGetInfoValueFormula = getInfoValueFormula;
                        mGetInfoValueRangeAddress = new EaRange();
                        mGetInfoValueRangeAddress.CreateFromXlRange(requestedCellRange,
                                                                    EaSession.Instance.ActiveWbApplication);
                        mIncludeLabel = false;
                        returnValue = true;
                    }
                }
                else
                {
                    var message = new CoMessengerConfig(CoeMessageType.Success, 105075);
                    CnSession.Instance.Messenger.Add(message);
                }

                return returnValue;
            }
        }
        #endregion

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            // Registers the command under InsertInfoField with icon id -1 and a localized caption,
            // then adds the selectable values in menu order.
            Init(CoSharedConstants.InsertInfoField, -1,
                 CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.lbl", "Info Field"));
            // The command is also flagged to sync comments and transfer plan values; how these
            // flags are used is up to the base class.
            IsSyncComments = true;
            IsTransferringPlanValues = true;

            // Each value's ID is the CreInfoFieldType name. ExecuteCommand compares the selected
            // value's ID with these names to pick the insert method, so an added entry needs a
            // matching branch there or it ends in message 105035.
            var commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.dssrc", "Data Source Name"));
            commandValue.ID = CreInfoFieldType.DataSourceName.ToString();
            commandValue.Enabled = true;
            Values.Add(commandValue);

            // Last Data Update may produce a second row for the maximum up-to-dateness when the
            // result set reports different minimum and maximum values.
            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.stdata", "Last Data Update"));
            commandValue.ID = CreInfoFieldType.LastDataUpdate.ToString();
            commandValue.Enabled = true;
            Values.Add(commandValue);

            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.keydate", "Key Date"));
            commandValue.ID = CreInfoFieldType.KeyDate.ToString();
            commandValue.Enabled = true;
            Values.Add(commandValue);

            // Effective Filters and Variables insert a single list formula instead of a
            // label/value pair.
            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.effeflt", "Effective Filters"));
            commandValue.ID = CreInfoFieldType.EffectiveFilters.ToString();
            commandValue.Enabled = true;
            Values.Add(commandValue);

            commandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.vars", "Variables"));
            commandValue.ID = CreInfoFieldType.Variables.ToString();
            commandValue.Enabled = true;
            Values.Add(commandValue);
        }

        /// <summary>
        /// Initializes the command.
        /// </summary>
        /// <param name="name">Name of the command.</param>
        /// <param name="iconId">Icon of the command.</param>
        /// <param name="text">Description of the command.</param>
        protected override void Init(string name, int iconId, string text)
        {
            // After the base initialization the command is marked context dependent, visible,
            // changing and undoable.
            base.Init(name, iconId, text);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            IsUndoable = true;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="commandProcessor">Caller command processor object.</param>
        public EaCommandValueListInsertInfoField(CoCommandProcessor commandProcessor) : base(commandProcessor)
        { }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="command">Calling command.</param>
        public EaCommandValueListInsertInfoField(CoCommandBase command) : base(command)
        { }

        /// <summary>
        /// Updates the command enable state depending on the command context and workbook protection state.
        /// </summary>
        /// <param name="commandContext">Command context to check against.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // The command is enabled only when the first view's model object is an EaEmpty on an
            // unprotected worksheet. The cast on the second line runs only when the type test
            // passed, because || stops at the first true operand.
            if (commandContext.FirstView.ModelObject is EaEmpty == false
                || ((EaEmpty)commandContext.FirstView.ModelObject).WorksheetProtected())
            {
                Enabled = false;
                return;
            }

            // Without a model application for that object the command is disabled.
            var crApp = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
            if (crApp == null)
            {
                Enabled = false;
                return;
            }

            // With a null manager, Enabled keeps whatever value it had before. Otherwise at least
            // one data provider is required.
            if (crApp.DataProviderManager != null)
            {
                Enabled = crApp.DataProviderManager.Count > 0;
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>True if the command was executed successfully, otherwise false.</returns>
        protected override bool ExecuteCommand()
        {
            // success stays false on every path that does not reach an insert method.
            var success = false;

            try
            {
                // Screen updating is turned off for the whole insertion. The finally block turns
                // it back on, including after the early returns below.
                EaSession.Instance.XlApplication.ScreenUpdating = false;
                // The model application is looked up first but checked only after the active cell.
                var crApp = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

                // get sheet position
                var basePosition = EaSession.Instance.XlApplication.ActiveCell;
                // Without an active cell, message 105051 is posted and nothing is written.
                if (basePosition == null)
                {
                    const int messageId = 105051;
                    var message = new CoMessengerConfig(CoeMessageType.Error, messageId);
                    CnSession.Instance.Messenger.Add(message);
                    return false;
                }

                // A missing model application is only logged; no user message is posted.
                if (crApp == null)
                {
                    CoLogger.Write("Could not execute Insert InfoField command as ApplicationModel is null",
                                    CoLogger.Severity.Error, null);
                    return false;
                }

                // get selected value
                var value = Values[Index];

                // insert info field value formula
                if (value.ID == CreInfoFieldType.Variables.ToString() && EaSession.Instance.ActiveApplication.VariableContainer.MergedRuntime)
                {
                    // With merged runtime, the Variables value skips the provider choice and calls
                    // the helper with a null provider, so the formula uses key ALL.
                    // mUndoWorksheetId stays null, so undo does not change the worksheet type.
                    _insertFormulasHelper = new EaInsertFormulasHelper();
                    success = _insertFormulasHelper.InsertVariablesFormula(basePosition, null);
                    SetUndoText(value.Text);
                }
                else
                {
                    ICrDataProvider dataProvider = null;
                    // Exactly one provider is used directly. Any other count, zero included, shows
                    // the selection dialog.
                    if (crApp.DataProviderManager.Count == 1)
                    {
                        dataProvider = crApp.DataProviderManager.GetDataProviderByIndex(0);
                    }
                    else
                    {
                        // The dialog runs inside a DPI context block and is parented to the Office
                        // main window through its handle.
                        using (new DefaultWinFormsDpiContextBlock())
                        {
                            var dialog = new CnSelectDataprovider(crApp.DataProviderManager);
                            var diaresult = dialog.ShowDialog(new CrWin32Window((IntPtr)EaSession.Instance.OfficeApplication.Hwnd));

                            dialog.Dispose();

                            // Any result other than OK leaves dataProvider null, and the method
                            // then returns false without writing.
                            if (diaresult != DialogResult.OK)
                            {
                                success = false;
                            }
                            else
                            {
                                var selectedprovider = dialog.GetSelectedprovider();

                                // A dialog that returns OK with no selection also leaves
                                // dataProvider null.
                                if (selectedprovider != null)
                                {
                                    dataProvider = crApp.DataProviderManager.GetDataProvider(selectedprovider);
                                }
                            }
                        }
                    }

                    // Nothing is inserted when no provider was chosen, and success stays false.
                    if (dataProvider != null)
                    {
                        _insertFormulasHelper = new EaInsertFormulasHelper();

                        // Replace the AO sheet for the current sheet while undoing the operation
                        var requestedCellRangeExt = new EaRange();
                        // The active cell is wrapped in an EaRange to reach the worksheet object
                        // behind it.
                        requestedCellRangeExt.CreateFromXlRange(basePosition, crApp as EaModelWbApplication);

                        // The current worksheet type id is saved before the sheet is switched to
                        // the AO type, so InternalUndo can switch it back.
                        _insertFormulasHelper.mUndoWorksheetId = requestedCellRangeExt.Worksheet.CofWorksheet.WorksheetType.Id;

                        // The switch happens before any insert method runs, whatever that method
                        // later returns.
                        requestedCellRangeExt.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;

                        // The undo text is set before insertion, from the selected value's display
                        // text.
                        SetUndoText(value.Text);
                        // The three data source keys all go through InsertDataSourceInfoField with
                        // the ID as model key. Only LastDataUpdate can add the second row there.
                        if (value.ID == CreInfoFieldType.DataSourceName.ToString())
                        {
                            success = _insertFormulasHelper.InsertDataSourceInfoField(basePosition, dataProvider, value.ID);
                        }
                        else if (value.ID == CreInfoFieldType.LastDataUpdate.ToString())
                        {
                            success = _insertFormulasHelper.InsertDataSourceInfoField(basePosition, dataProvider, value.ID);
                        }
                        else if (value.ID == CreInfoFieldType.KeyDate.ToString())
                        {
                            success = _insertFormulasHelper.InsertDataSourceInfoField(basePosition, dataProvider, value.ID);
                        }
                        else if (value.ID == CreInfoFieldType.EffectiveFilters.ToString())
                        {
                            success = _insertFormulasHelper.InsertEffectiveFilters(basePosition, dataProvider);
                        }
                        else if (value.ID == CreInfoFieldType.Variables.ToString())
                        {
                            success = _insertFormulasHelper.InsertVariablesFormula(basePosition, dataProvider);
                        }
                        else
                        {
                            // An unknown ID drops the helper, so a later Undo or Redo on this
                            // instance returns false. The ID is reported with message 105035.
                            _insertFormulasHelper = null;
                            var message = new CoMessengerConfig(CoeMessageType.Error, 105035);
                            message.Var1 = value.ID;
                            CnSession.Instance.Messenger.Add(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Excel, the dialog or the helper become an error message instead
                // of propagating. Cells already written stay in the sheet.
                success = false;
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }
            finally
            {
                // Runs on every exit from the try block, so screen updating is never left switched
                // off.
                EaSession.Instance.XlApplication.ScreenUpdating = true;
            }

            return success;
        }

        /// <summary>
        /// Null until SetUndoText has run in ExecuteCommand.
        /// </summary>
        public override string UndoRedoDisplayText => _undoText;

        public override bool Undo()
        {
            // Uses the helper from the last ExecuteCommand. When none was created, InternalUndo
            // returns false.
            return InternalUndo(_insertFormulasHelper);
        }

        /// <summary>
        /// Static implementation of Undo, to be called from BiExcelCore
        /// </summary>
        /// <param name="undoBuffer">Buffer that contains the undo data.</param>
        /// <param name="redoBuffer">Updated to contain the redo data.</param>
        public static bool Undo(string undoBuffer, ref string redoBuffer)
        {
            var result = false;
            // A null or empty buffer gives no helper, so the method returns false and leaves
            // redoBuffer unchanged.
            var helper = DeserializeUndoInformation(undoBuffer);

            if (helper != null)
            {
                // The redo data is the same serialized helper, because InternalRedo rebuilds
                // exactly what InternalUndo removes.
                redoBuffer = undoBuffer;
                result = InternalUndo(helper);
            }

            return result;
        }

        /// <summary>
        /// Removes what an insertion wrote, using only the recorded addresses and flags, then
        /// restores the worksheet type if one was saved. It returns true whenever a helper is
        /// given.
        /// </summary>
        private static bool InternalUndo(EaInsertFormulasHelper insertFormulasHelper)
        {
            IRange undoRange = null;

            if (insertFormulasHelper == null)
            {
                return false;
            }
            // Two-row case: the rectangle from the label address's P to the value address's Q is
            // cleared in one call. For the 2x2 block that covers both labels and both values.
            if (insertFormulasHelper.mClearFullRangeOnUndo)
            {
                // special undo: clear missing display range as well
                var rng = new EaRange(insertFormulasHelper.mGetInfoLabelRangeAddress.P, insertFormulasHelper.mGetInfoValueRangeAddress.Q);
                rng.GetXlRange().Clear();
                // undoRange is kept only to locate the worksheet for the type restore below.
                undoRange = insertFormulasHelper.mGetInfoValueRangeAddress.GetXlRange();
            }
            else
            {
                if (insertFormulasHelper.mIncludeLabel)
                {
                    // The label address may be null; the null-conditional skips the clear in that
                    // case.
                    insertFormulasHelper.mGetInfoLabelRangeAddress?.GetXlRange().Clear();
                }
                if (insertFormulasHelper.mGetInfoValueRangeAddress != null)
                {
                    undoRange = insertFormulasHelper.mGetInfoValueRangeAddress.GetXlRange();
                    // When the value cell belongs to an array formula, the whole array range is
                    // taken and set to an empty string instead of clearing the single cell.
                    if (undoRange.CurrentArray != null)
                    {
                        undoRange = undoRange.CurrentArray;
                        undoRange.SetValue2(string.Empty);
                    }
                    else
                    {
                        // A plain cell is cleared, which removes both the formula and the format.
                        undoRange.Clear();
                    }
                }
            }

            // Check if we have to change the worksheet type
            if (insertFormulasHelper.mUndoWorksheetId != null)
            {
                // Runs only when ExecuteCommand saved a type id. The id is mapped back to a
                // worksheet type through AoWorksheetType.
                var requestedCellRangeExt = new EaRange();
                requestedCellRangeExt.CreateFromXlRange(undoRange, EaSession.Instance.ActiveWbApplication);
                requestedCellRangeExt.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType.GetWorksheetTypeFromId(insertFormulasHelper.mUndoWorksheetId);
            }

            return true;
        }

        /// <summary>
        /// A null helper gives an empty string. The static insert methods call this only after a
        /// successful insertion, so a failed one leaves the caller's undo buffer as it was.
        /// </summary>
        private static string SerializeUndoInformation(EaInsertFormulasHelper insertFormulasHelper)
        {
            var undoInformationFormatted = string.Empty;

            if (insertFormulasHelper == null)
            {
                return undoInformationFormatted;
            }

            // The helper, including the internal fields of this private nested type, is written to
            // memory as XML by CoXmlFormatter.
            var formatter = new CoXmlFormatter(typeof(EaInsertFormulasHelper));
            var memStream = new MemoryStream();
            formatter.Serialize(memStream, insertFormulasHelper);
            // The stream is rewound so the reader starts at the beginning of the serialized data.
            memStream.Position = 0L;

            var doc = new XmlDocument();
            // The XML is parsed again through FortifiedXmlReaderFactory, and the document's outer
            // XML becomes the undo string.
            using (var fortifiedReader = FortifiedXmlReaderFactory.Create(memStream))
            {
                doc.Load(fortifiedReader);
            }

            undoInformationFormatted = doc.OuterXml;

            return undoInformationFormatted;
        }

        /// <summary>
        /// Reverses SerializeUndoInformation: the string is parsed, saved back to a stream and
        /// deserialized with CoXmlFormatter. A result of another type becomes null through the as
        /// cast.
        /// </summary>
        private static EaInsertFormulasHelper DeserializeUndoInformation(string undoBuffer)
        {
            EaInsertFormulasHelper insertFormulasHelper = null;

            // deserialize undo buffer content
            if (!String.IsNullOrEmpty(undoBuffer))
            {
                // Load XML from undoBuffer in memory stream for deserialization
                var xmlDoc = new XmlDocument();
                // The string goes through the same fortified reader as on serialization before the
                // formatter sees it.
                using (var fortifiedReader = FortifiedXmlReaderFactory.Create(new StringReader(undoBuffer)))
                {
                    xmlDoc.Load(fortifiedReader);
                }

                using (var memStream = new MemoryStream())
                {
                    xmlDoc.Save(memStream);
                    // The stream is rewound after saving so deserialization reads from the start.
                    memStream.Position = 0L;

                    insertFormulasHelper =
                        new CoXmlFormatter(typeof(EaInsertFormulasHelper)).Deserialize(memStream) as
                            EaInsertFormulasHelper;
                }
            }

            return insertFormulasHelper;
        }

        public override bool Redo()
        {
            // Uses the helper kept by the last ExecuteCommand, so it replays the same cells and
            // formulas that Undo removed.
            return InternalRedo(_insertFormulasHelper);
        }

        /// <summary>
        /// static implementation for Redo, to be called from BiExcelCore
        /// </summary>
        /// <param name="undoBuffer">Updated to contain the undo data.</param>
        /// <param name="redoBuffer">Buffer that contains the redo data.</param>
        public static bool Redo(ref string undoBuffer, string redoBuffer)
        {
            // An empty buffer or one that does not deserialize to a helper ends with false, and
            // undoBuffer is not changed.
            var helper = DeserializeUndoInformation(redoBuffer);
            if (helper == null)
            {
                return false;
            }
            // On success the same buffer becomes the undo data, mirroring the static Undo.
            undoBuffer = redoBuffer;

            return InternalRedo(helper);
        }

        /// <summary>
        /// Reinserts the formulas stored in the given helper into the sheet.
        /// </summary>
        /// <param name="insertFormulasHelper">Helper holding the formulas and ranges to restore.</param>
        /// <returns>returns true when redo is done, otherwise false</returns>
        private static bool InternalRedo(EaInsertFormulasHelper insertFormulasHelper)
        {
            // A helper without a value formula has nothing to reinsert.
            if (insertFormulasHelper == null || insertFormulasHelper.mGetInfoValueFormula == null)
            {
                return false;
            }

            var returnValue = false;

            // The value cell's worksheet must accept AO content. Otherwise a localized error
            // naming the sheet is posted and false is returned without writing.
            if (insertFormulasHelper.mGetInfoValueRangeAddress.Worksheet.CanAoContentBeCreated() == false)
            {
                // inform user only if a non-compatible sheet is involved
                var messageInfo = CoLanguageOptions.GetLocalizedText("msg.InsertFormula.RedoFailed",
                                                                     "Reinserting formula to sheet {0} failed, non compatible worksheet type");
                var message = new CoMessengerConfig(CoeMessageType.Error, messageInfo);
                message.Var1 = insertFormulasHelper.mGetInfoValueRangeAddress.Worksheet.GetDisplayText();
                EaSession.Instance.Messenger.Add(message);
            }
            else
            {
                // The sheet is switched to the AO type before reinsertion, as ExecuteCommand did
                // before the first insertion.
                insertFormulasHelper.mGetInfoValueRangeAddress.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                // The workbook may lack the Formula style, so each use below checks for null.
                var style = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Formula);

                // Two-row case with a saved list: the whole block is refilled from the list
                // instead of from the single formula fields.
                if (insertFormulasHelper.mClearFullRangeOnUndo && insertFormulasHelper.mRedoFormulaList != null)
                {
                    // special redo: formulas of missing display and date up to date
                    var rng = new EaRange(insertFormulasHelper.mGetInfoLabelRangeAddress.P, insertFormulasHelper.mGetInfoValueRangeAddress.Q);
                    // The array takes the block's height and width and is filled row by row from
                    // the list. For a 2x2 block, indices 0 to 3 land at (0,0) first label, (0,1)
                    // first value, (1,0) second label and (1,1) second value, the order in which
                    // they were saved.
                    Array array = new object[rng.GetHeight(), rng.GetWidth()];
                    var posHelper = 0;
                    for (var i = 0; i < rng.GetHeight(); i++)
                    {
                        for (var j = 0; j < rng.GetWidth(); j++)
                        {
                            array.SetValue(insertFormulasHelper.mRedoFormulaList[posHelper++], i, j);
                        }
                    }

                    // The whole block is written in one call and then styled as a unit.
                    rng.GetXlRange().SetValue2(array);
                    if (style != null)
                    {
                        rng.GetXlRange().Style = style;
                    }
                    returnValue = true;
                }
                else
                {
                    // Single-pair or single-cell case: the value formula is rewritten first, and
                    // list formulas keep their own formatting.
                    insertFormulasHelper.mGetInfoValueRangeAddress.GetXlRange().Formula = insertFormulasHelper.mGetInfoValueFormula;
                    if (insertFormulasHelper.mIsArrayFormula == false && style != null)
                    {
                        insertFormulasHelper.mGetInfoValueRangeAddress.GetXlRange().Style = style;
                    }
                    // Label fields also get their label formula back; list fields are done after
                    // the value.
                    if (insertFormulasHelper.mIncludeLabel)
                    {
                        if (insertFormulasHelper.mGetInfoValueRangeAddress == null)
                        {
                            return false;
                        }
                        // The label is rewritten only when both its formula and its address were
                        // recorded.
                        if (insertFormulasHelper.mGetInfoLabelFormula != null && insertFormulasHelper.mGetInfoLabelRangeAddress != null)
                        {
                            insertFormulasHelper.mGetInfoLabelRangeAddress.GetXlRange().Formula = insertFormulasHelper.mGetInfoLabelFormula;
                            if (style != null)
                            {
                                insertFormulasHelper.mGetInfoLabelRangeAddress.GetXlRange().Style = style;
                            }
                        }
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This method creates the formula for the effective filters and inserts it.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="dataProvider">Name of the dataProvider.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertEffectiveFilters(IRange requestedCellRange, ICrDataProvider dataProvider)
        {
            // Inserts without producing undo data; the helper is discarded after the call.
            var insertFormulasHelper = new EaInsertFormulasHelper();
            return insertFormulasHelper.InsertEffectiveFilters(requestedCellRange, dataProvider);
        }

        /// <summary>
        /// This method creates the formula for the data source info fields.
        /// </summary>
        /// <param name="iRequestedCellRange">Cell selection.</param>
        /// <param name="dataProvider">Name of the DataSource.</param>
        /// <param name="modelKey">InfoField type.</param>
        /// <param name="undoBuffer">Returns the undo buffer with the information what has been done on the Excel sheet.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertDataSourceInfoField(IRange iRequestedCellRange, ICrDataProvider dataProvider,
                                                     string modelKey, ref string undoBuffer)
        {
            // Each static entry point uses a fresh helper and serializes it into undoBuffer only
            // on success. That string is what the static Undo and Redo later consume.
            var insertFormulasHelper = new EaInsertFormulasHelper();
            var returnValue = insertFormulasHelper.InsertDataSourceInfoField(iRequestedCellRange, dataProvider, modelKey);
            if (returnValue)
            {
                // mUndoWorksheetId is never set on this path, so undo from this buffer does not
                // touch the worksheet type.
                undoBuffer = SerializeUndoInformation(insertFormulasHelper);
            }

            return returnValue;
        }

        /// <summary>
        /// This method creates the formula for the dimension filter info fields.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="dataProvider">Name of the DataSource.</param>
        /// <param name="dimensionKey">Name of the Dimension.</param>
        /// <param name="undoBuffer">Returns the undo buffer with the information what has been done on the Excel sheet.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertDimensionFilterInfoField(IRange requestedCellRange, ICrDataProvider dataProvider,
                                                          string dimensionKey, ref string undoBuffer)
        {
            var insertFormulasHelper = new EaInsertFormulasHelper();
            // Same pattern for dimension filters: insert first, serialize only if it succeeded.
            var returnValue = insertFormulasHelper.InsertDimensionFilterInfoField(requestedCellRange, dataProvider, dimensionKey);
            if (returnValue)
            {
                undoBuffer = SerializeUndoInformation(insertFormulasHelper);
            }

            return returnValue;
        }

        /// <summary>
        /// This method creates the formula for the workbook info fields.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="modelKey">InfoField type.</param>
        /// <param name="undoBuffer">Returns the undo buffer with the information what has been done on the Excel sheet.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertWorkbookInfoField(IRange requestedCellRange, string modelKey, ref string undoBuffer)
        {
            var insertFormulasHelper = new EaInsertFormulasHelper();
            // Same pattern for workbook fields, which need no data provider.
            var returnValue = insertFormulasHelper.InsertWorkbookInfoField(requestedCellRange, modelKey);
            if (returnValue)
            {
                undoBuffer = SerializeUndoInformation(insertFormulasHelper);
            }

            return returnValue;
        }

        /// <summary>
        /// This method creates the formula for the variable and inserts it.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="dataSourceAlias">Name of the DataSource.</param>
        /// <param name="variableKey">Key of the variable.</param>
        /// <param name="undoBuffer">Returns the undo buffer with the information what has been done on the Excel sheet.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertVariableInfoField(IRange requestedCellRange, string dataSourceAlias, string variableKey, ref string undoBuffer)
        {
            var insertFormulasHelper = new EaInsertFormulasHelper();
            // Same pattern for a single variable's description and value pair.
            var returnValue = insertFormulasHelper.InsertVariableInfoField(requestedCellRange, dataSourceAlias, variableKey);
            if (returnValue)
            {
                undoBuffer = SerializeUndoInformation(insertFormulasHelper);
            }

            return returnValue;
        }

        /// <summary>
        /// This method creates the formula for the measure filters and inserts it.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="dataSourceAlias">Name of the DataSource.</param>
        /// <param name="display">The segment to be returned to the interface.</param>
        /// <param name="undoBuffer">Returns the undo buffer with the information what has been done on the Excel sheet.</param>
        /// <returns>True, if the formula will get inserted, false otherwise.</returns>
        public static bool InsertMeasureFiltersInfoField(IRange requestedCellRange, string dataSourceAlias, string display, ref string undoBuffer)
        {
            var insertFormulasHelper = new EaInsertFormulasHelper();
            // Same pattern for the single-cell measure filter list, whose helper has
            // mIsArrayFormula set.
            var returnValue = insertFormulasHelper.InsertMeasureFiltersInfoField(requestedCellRange, dataSourceAlias, display);
            if (returnValue)
            {
                undoBuffer = SerializeUndoInformation(insertFormulasHelper);
            }

            return returnValue;
        }

        /// <summary>
        /// This method inserts the info label and the value formula at the first two cells of the range.
        /// </summary>
        /// <param name="requestedCellRange">Cell selection.</param>
        /// <param name="getInfoLabelFormula">Formula for the info label.</param>
        /// <param name="getInfoValueFormula">Formula for the info value.</param>
        public static void InsertFormulasInSheet(IRange requestedCellRange, string getInfoLabelFormula,
                                                 string getInfoValueFormula)
        {
            // Nothing is written when either formula is null, so a missing label also prevents the
            // value from being written.
            if (getInfoLabelFormula != null && getInfoValueFormula != null)
            {
                // One row with two columns: label at column 0 and value at column 1, written to
                // the two-cell range in a single SetValue2 call.
                Array array = new object[1, 2];
                array.SetValue(getInfoLabelFormula, 0, 0);
                array.SetValue(getInfoValueFormula, 0, 1);

                requestedCellRange.SetValue2(array);

                // The workbook's Formula style is applied to both cells when it exists; without it
                // the formatting is unchanged.
                var style = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Formula);
                if (style != null)
                {
                    requestedCellRange.Style = style;
                }
            }
        }

        /// <summary>
        /// This method verifies whether a selected cell with the cell right to it can be used.
        /// </summary>
        /// <param name="requestedCellRange">Cell that is selected.</param>
        /// <param name="secondCell">Cell to the right of the selected cell.</param>
        /// <param name="requiredRange">Requested range, consisting of the selected cell and the cell to its right.</param>
        /// <returns>True if the range can be used, false otherwise.</returns>
        public static bool VerifyRange(IRange requestedCellRange, out IRange secondCell, out IRange requiredRange)
        {
            var returnValue = false;
            // GetCell(1, 0) is the right neighbour, and requiredRange spans the selected cell and
            // that neighbour.
            secondCell = requestedCellRange.GetCell(1, 0);
            requiredRange = requestedCellRange.Worksheet.GetRange(requestedCellRange, secondCell);

            // Check whether the selection is an array
            if (requestedCellRange.HasArray || secondCell.HasArray)
            {
                // If either cell is part of an array, message 105036 names the two-cell address
                // and false is returned without a prompt.
                var message = new CoMessengerConfig(CoeMessageType.Error, 105036);
                message.Var1 = requiredRange.Address;
                CnSession.Instance.Messenger.Add(message);
            }
            else
            {
                // Both cells start out as usable. A non-null value whose text is not empty, in
                // either cell, marks the range as occupied.
                returnValue = true;

                // check if range is free
                if (requestedCellRange.Value2 != null && !String.IsNullOrEmpty(requestedCellRange.Value2.ToString()))
                {
                    returnValue = false;
                }
                if (secondCell.Value2 != null && !String.IsNullOrEmpty(secondCell.Value2.ToString()))
                {
                    returnValue = false;
                }

                if (returnValue == false)
                {
                    // For an occupied range the user is asked whether to clear it. Cancel returns
                    // false, and OK clears both cells, contents and formats.
                    if (MessageBox.Show(CoLanguageOptions.GetLocalizedText("msg.xl.rb.inffld.notemp", "The range {0} is not empty, do you want to clear the content?",
                                                                           requiredRange.Address), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        try
                        {
                            requiredRange.Clear();
                            returnValue = true;
                        }
                        catch (Exception e)
                        {
                            // If clearing throws, message 105034 with the address is posted, the
                            // exception is logged, and false is returned.
                            var message = new CoMessengerConfig(CoeMessageType.Error, 105034);
                            message.Exception = e;
                            message.Var1 = requiredRange.Address;
                            CnSession.Instance.Messenger.Add(message);

                            CoLogger.Write(e, CoLogger.Severity.Error, null);
                        }

                    }

                }
            }
            return returnValue;
        }

        /// <summary>
        /// GetWorkbookFormula
        /// </summary>
        /// <param name="modelKey">InfoFieldType</param>
        /// <returns>formula</returns>
        private static string GetWorkbookFormula(string modelKey)
        {
            // For example, key K gives =NAME("K") with NAME from FormulaNames.SAPGetWorkbookInfo.
            return string.Format("={0}(\"{1}\")",
                                 EaUdfBase.FormulaNames.SAPGetWorkbookInfo, modelKey);
        }

        /// <summary>
        /// GetDataSourceFormula
        /// </summary>
        /// <param name="selectedDpKey">DataProvider key</param>
        /// <param name="modelKey">InfoFieldType</param>
        /// <returns>formula</returns>
        private static string GetDataSourceFormula(string selectedDpKey, string modelKey)
        {
            string getInfoValueFormula;

            // EffectiveFilters gets the one-argument list formula, and every other key gets the
            // two-argument source-info formula built from provider key and field key.
            if (modelKey == CreInfoFieldType.EffectiveFilters.ToString())
            {
                getInfoValueFormula = string.Format("={0}(\"{1}\")", EaUdfBase.FormulaNames.SAPListOfEffectiveFilters, selectedDpKey);
            }
            else
            {
                getInfoValueFormula = string.Format("={0}(\"{1}\", \"{2}\")", EaUdfBase.FormulaNames.SAPGetSourceInfo, selectedDpKey, modelKey);
            }

            return getInfoValueFormula;
        }

        /// <summary>
        /// GetInfoLabelFormula
        /// </summary>
        /// <param name="modelKey">InfoFieldType</param>
        /// <returns>formula</returns>
        private static string GetInfoLabelFormula(string modelKey)
        {
            // The label depends only on the field key. For example, KeyDate gives =NAME("KeyDate")
            // with NAME from FormulaNames.SAPGetInfoLabel, whatever the data provider.
            return String.Format("={0}(\"{1}\")",
                                 EaUdfBase.FormulaNames.SAPGetInfoLabel, modelKey);
        }

        /// <summary>
        /// Returns true if the range is empty or the range should be cleared. Returns false if the range is not
        /// empty and the content should not be cleared.
        /// </summary>
        /// <param name="range">The range to check.</param>
        /// <returns>True if the range is cleared, false otherwise.</returns>
        internal static bool IsRangeFree(IRange range)
        {
            // A null value, or one whose text is empty, counts as free and returns true at once
            // without a prompt.
            var returnValue = (range.Value2 == null || String.IsNullOrEmpty(range.Value2.ToString()));

            if (returnValue == true)
            {
                return true;
            }

            // Otherwise the user decides: any answer other than OK returns false and keeps the
            // content.
            if (MessageBox.Show(CoLanguageOptions.GetLocalizedText("msg.xl.rb.inffld.notemp", "The range {0} is not empty, do you want to clear the content?",
                                                                    range.Address), "", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return false;
            }
            try
            {
                // If Clear throws, message 105034 with the address is posted and the exception
                // logged. returnValue is still false from the check above, so false is returned.
                range.Clear();
                returnValue = true;
            }
            catch (Exception e)
            {
                const int messageId = 105034;
                var message = new CoMessengerConfig(CoeMessageType.Error, messageId);
                message.Exception = e;
                message.Var1 = range.Address;
                CnSession.Instance.Messenger.Add(message);

                CoLogger.Write(e, CoLogger.Severity.Error, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Sets undo text for the command.
        /// </summary>
        /// <param name="fieldInfo">The new type of info field inserted.</param>
        private void SetUndoText(string fieldInfo)
        {
            // The localized template gets the selected value's display text. With the default
            // English text, Key Date gives "Insert Info Field Key Date".
            _undoText = CoLanguageOptions.GetLocalizedText("cmd.xl.inffld.UndoTex", "Insert Info Field {0}", fieldInfo);
        }
    }
}
