/*
 * Offers a command whose value list holds dimension characteristics from the workbook's data
 * providers, and inserts a pair of worksheet formulas that create a filter component for the one
 * the user picks. UpdateVisibleState turns the command on for an empty view with at least one data
 * provider and rebuilds the list through CreateValueList. ExecuteCommand reads the active cell and
 * the picked value's tag, may ask the user which data provider to target, and then calls
 * InsertFddFormula. InsertFddFormula writes a label formula and a value formula and stores both
 * cells and both strings in fields. Undo and Redo replay or remove the insertion from those
 * fields, and GetFddItem finds the created component through the value cell's defined name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BiExcelBase.Configuration;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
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

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Instance fields hold the result of the last successful insertion; until InsertFddFormula
    /// succeeds they stay null, so Undo and Redo return false.
    /// </summary>
    [Serializable]
    public class EaCommandValueListInsertFddFormula : CoCommandValueListBase
    {
        /// <summary>
        /// Cell that receives the filter-component formula; GetFddItem also resolves the component
        /// through this cell's defined name.
        /// </summary>
        private EaRange                 mValueRange;
        /// <summary>
        /// Cell that receives the label formula, which is the cell the user requested; Undo clears
        /// it when deleting the component together with this range reports failure.
        /// </summary>
        private EaRange                 mLabelRange;
        private string                  mValueFormulaString;
        private string                  mLabelFormulaString;
        private string                  mUndoText;
        /// <summary>
        /// Set when the value cell carries the workbook's formula style after insertion; Redo then
        /// reapplies that style to both cells and to the component item.
        /// </summary>
        private bool                    mIsSAPFormulaStyleApplied = false;

        /// <summary>
        /// Default initialisation passes the command-name constant, an icon id of -1 and the
        /// localized "Filter" caption to the overload below.
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.InsertFDDFormula, -1, CoLanguageOptions.GetLocalizedText("lbl.xl.rb.filter.lbl", "Filter"));
        }
        /// <summary>
        /// Init command object with the properties which are needed.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            // The flags set after the base call mark the command as context dependent, changing
            // and undoable; the Undo and Redo overrides in this class depend on fields filled
            // during insertion.
            base.Init(name, iconId, text);

            IsContextDependent = true;

            Visible = true;

            IsChanging = true;

            IsUndoable = true;

            IsSyncComments = true;

            IsTransferringPlanValues = true;

            ForceUpdateCommandState = true;
        }

        /// <summary>
        /// Both constructors only forward to the base class; all state is set later by Init and by
        /// insertion.
        /// </summary>
        public EaCommandValueListInsertFddFormula(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public EaCommandValueListInsertFddFormula(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Starts disabled, so any failed check leaves the command off; a null FirstView yields a
        /// null model object, which fails the EaEmpty type test.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            Enabled = false;

            ProtectionCheck protectionCheck = ProtectionCheck.Instance;
            object referenceModelObject     = commandContext.FirstView?.ModelObject;
            if ((referenceModelObject is EaEmpty) && protectionCheck.IsActionAllowed())
            {
                // The "as" cast yields null for any other application type, which keeps the
                // command disabled.
                EaModelWbApplication wbApp = CrTypes.Instance.TryGetCrModelApplication((ICoModel)referenceModelObject) as EaModelWbApplication;
                if (wbApp != null && wbApp.DataProviderManager.Count > 0)
                {
                    Enabled = true;
                    // The value list is rebuilt on every state update, and listeners are told that
                    // the values changed.
                    CreateValueList(wbApp.DataProviderManager);
                        
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
        }

        /// <summary>
        /// Any exception during execution is caught, reported through the messenger and turned into
        /// a false result.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            try
            {
                // Without an active cell there is nowhere to insert, so an error message is queued
                // and nothing changes.
                IRange requestedCell = EaSession.Instance.XlApplication.ActiveCell;
                if (requestedCell == null)
                {
                    int messageId = 105052;
                    CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageId);
                    CnSession.Instance.Messenger.Add(messengerConfig);

                    return false;
                }

                CrModelApplication applicationModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
                if (applicationModel == null)
                {
                    CoLogger.Write("Could not execute Insert FDD formula command as ApplicationModel is null", CoLogger.Severity.Error);
                    return false;
                }

                // Index points at the entry chosen from the list; CreateValueList stores a
                // CrQvCharacteristic in each Tag, and any other tag is reported as an error in the
                // else branch.
                CoCommandValue selectedCommandValue = Values[Index];
                if (selectedCommandValue.Tag is CrQvCharacteristic characteristic)
                {
                    SetUndoText(selectedCommandValue.Text);
                    // The configured default for applying the filter to all data sources is preset
                    // in the dialog and replaced by the user's choice when the dialog is
                    // confirmed.
                    bool applyFilterToAllDataproviderSelected = FormulaConfiguration.Instance.SetFilterComponentApplyToAllDataSources.Value;

                    // Check whether there are multiple available target data sources
                    // If true, let the user decide. Provide a selection dialog for the
                    // user to propagate the filter component to all available data sources
                    OrderedDictionary<string, ICrDataProvider> dataproviders = applicationModel.GetDataProvidersForDimension(characteristic.GetName());

                    // The dialog appears only when the dimension exists in more than one provider,
                    // for example three providers giving a three-entry list; with one provider the
                    // characteristic from the list is used unchanged.
                    if (dataproviders.Count > 1)
                    {
                        List<ICrDataProvider> list = new List<ICrDataProvider>(dataproviders.Count);
                        list.AddRange(from pair in dataproviders select pair.Value);

                        // The dialog is created and shown inside a DPI context block, and it is
                        // owned by the host application's window handle.
                        using (new DefaultWinFormsDpiContextBlock())
                        {
                            using (CnSelectDataproviderForFilterComponent dlg = new CnSelectDataproviderForFilterComponent(list))
                            {
                                dlg.ApplyFilterToAllDatasources = applyFilterToAllDataproviderSelected;

                                DialogResult dlgResult = dlg.ShowDialog(new CrWin32Window(new IntPtr((int)EaSession.Instance.OfficeApplication.Hwnd)));

                                if (dlgResult != DialogResult.OK)
                                {
                                    // Cancelling clears the characteristic, so nothing is inserted
                                    // and the result stays false without an error message.
                                    characteristic = null;
                                }
                                else
                                {
                                    applyFilterToAllDataproviderSelected = dlg.ApplyFilterToAllDatasources;

                                    string selectedDataProvider = dlg.GetSelectedprovider();
                                    // When the dialog returns no provider, the characteristic from
                                    // the list is kept; otherwise the same dimension name is
                                    // looked up in the chosen provider's query view.
                                    if (selectedDataProvider != null)
                                    {
                                        characteristic = applicationModel.DataProviderManager.GetDataProvider(selectedDataProvider)
                                                                                             .CrQueryView.GetCharacteristic(characteristic.GetName());
                                    }
                                }
                            }
                        }
                    }

                    if (characteristic != null)
                    {
                        // The requested cell is wrapped against the characteristic's own workbook
                        // application, and its worksheet type is set before the formulas are
                        // written.
                        EaRange selectedRange = new EaRange();
                        selectedRange.CreateFromXlRange(requestedCell, (EaModelWbApplication)characteristic.DataProvider.ModelApplication);
                        selectedRange.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;

                        result = InsertFddFormula(requestedCell, characteristic, applyFilterToAllDataproviderSelected);
                    }
                }
                else
                {
                    // Reached when the chosen entry's tag is not a characteristic.
                    int messageId = 105055;
                    CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageId);
                    CnSession.Instance.Messenger.Add(messengerConfig);

                    return false;
                }
            }
            catch (Exception e)
            {
                result = false;
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e));
            }

            return result;
        }

        /// <summary>
        /// Undo/Redo display text.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                return mUndoText;
            }
        }

        /// <summary>
        /// Undo needs all four recorded fields; if any is null it reports failure and leaves the
        /// sheet alone.
        /// </summary>
        public override bool Undo()
        {
            if (mValueRange == null ||
                mValueFormulaString == null ||
                mLabelFormulaString == null ||
                mLabelRange == null)
            {
                return false;
            }

            // When no component is found for the value cell, nothing is deleted but Undo still
            // reports success; when deletion fails, the label fields are cleared so a later Redo
            // writes only the value formula.
            EaFddItem fddItem = GetFddItem();
            if (fddItem != null && fddItem.DeleteIncludingLabelRange(mLabelRange.GetXlRange()) == false)
            {
                mLabelRange = null;
                mLabelFormulaString = null;
            }
            
            ((EaCommandContext)CommandContext).SkipRecreateContext = false;
            mValueRange.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType; // #460790 reset the worksheet type to be independent from any undo redo process
            return true;
        }

        /// <summary>
        /// Redo needs only the value cell and formula; the label is rewritten only when both label
        /// fields survived Undo.
        /// </summary>
        public override bool Redo()
        {
            if (mValueRange == null || mValueFormulaString == null)
            {
                return false;
            }

            // If the sheet can no longer take this content, the error message fills its {0}
            // placeholder with the sheet's display text through Var1.
            if (!mValueRange.Worksheet.CanAoContentBeCreated())
            {
                // resolves issue #442480
                // we need to show a different message here because of a modified undo redo behavior. Without user intervention the worksheet type cannot be changed.
                string text = CoLanguageOptions.GetLocalizedText("msg.InsertFormula.RedoFailed", "Reinserting formula to sheet {0} failed, non compatible worksheet type");
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, text);
                config.Var1 = mValueRange.Worksheet.GetDisplayText();
                EaSession.Instance.Messenger.Add(config);
                return false;
            }

            // The formula style is read from the active workbook only when it was present at
            // insertion time.
            IStyle fddStyle = null;
            if (mIsSAPFormulaStyleApplied)
            {
                fddStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Formula);
            }

            // The label formula is written before the value formula, in the same order the
            // insertion produced them.
            if (mLabelFormulaString != null && mLabelRange != null)
            {
                IRange range = mLabelRange.GetXlRange();
                range.Formula = mLabelFormulaString;
                if (fddStyle != null)
                {
                    range.Style = fddStyle;
                }
            }

            IRange nextRange = mValueRange.GetXlRange();
            nextRange.Formula = mValueFormulaString;
            if (fddStyle != null)
            {
                nextRange.Style = fddStyle;
            }

            // The value cell is selected, and the component found for it gets the style flag again
            // because the cell was just rewritten.
            nextRange.Select();
            if (mIsSAPFormulaStyleApplied)
            {
                EaFddItem fddItem = GetFddItem();
                if (fddItem != null)
                {
                    fddItem.IsSAPFormulaStyleApplied = true;
                }
            }

            ((EaCommandContext)CommandContext).SkipRecreateContext = true;

            return true;
        }

        /// <summary>
        /// Null arguments are logged and thrown; a protected sheet queues an error message and
        /// returns false; if VerifyRange rejects the cell, false is returned without a message from
        /// this method.
        /// </summary>
        public bool InsertFddFormula(IRange requestedCellRange, CrQvCharacteristic characteristic, bool affectAllDataSources)
        {
            if (requestedCellRange == null)
            {
                CoArgumentNullException e = new CoArgumentNullException(105053, "requestedCellRange");
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw e;
            }
            else if (characteristic == null)
            {
                CoArgumentNullException e = new CoArgumentNullException(105054, "characteristic");
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw e;
            }

            bool insertFddResult = false;
            if (!requestedCellRange.Worksheet.ProtectContents)
            {
                IRange valueCell;
                IRange valueRange;
                // VerifyRange supplies the value cell and the range that both formulas are written
                // into.
                if (EaCommandValueListInsertInfoField.VerifyRange(requestedCellRange, out valueCell, out valueRange))
                {
                    // insert UDF which will create the filter component
                    string pDsKey = characteristic.CrQvAxis.CrQueryView.DataProvider.Key.StringValue;

                    // build label formula
                    StringBuilder bFormulaName = new StringBuilder("=");
                    // Label formula, e.g. for provider key DS_1 and dimension REGION:
                    // =<dimension-info UDF>("DS_1", "REGION", "Name"); the name comes from the
                    // wrapper's GetName.
                    bFormulaName.Append(EaUdfBase.FormulaNames.SAPGetDimensionInfo);
                    bFormulaName.Append("(");
                    bFormulaName.Append("\"");
                    bFormulaName.Append(pDsKey);
                    bFormulaName.Append("\"");
                    bFormulaName.Append(", ");
                    bFormulaName.Append("\"");
                    bFormulaName.Append(characteristic.GetName()); // internal name
                    bFormulaName.Append("\"");
                    bFormulaName.Append(", ");
                    bFormulaName.Append("\"");
                    bFormulaName.Append("Name");
                    bFormulaName.Append("\"");
                    bFormulaName.Append(")");
                    string formula = bFormulaName.ToString();

                    StringBuilder bFormula = new StringBuilder("=");
                    // Value formula for the same inputs: =<filter UDF>("DS_1", "REGION", "ALL")
                    // when all data sources are affected, otherwise the third argument is an empty
                    // quoted string; the name comes from the inner characteristic's getName.
                    bFormula.Append(EaUdfBase.FormulaNames.SAPSetFilterComponent);
                    bFormula.Append("(");
                    bFormula.Append("\"");
                    bFormula.Append(pDsKey);
                    bFormula.Append("\"");
                    bFormula.Append(", ");
                    bFormula.Append("\"");
                    bFormula.Append(characteristic.Characteristic.getName()); // internal name
                    bFormula.Append("\"");
                    bFormula.Append(", ");
                    bFormula.Append("\"");
                    if (affectAllDataSources)
                    {
                        bFormula.Append("ALL");
                    }
                    bFormula.Append("\"");
                    bFormula.Append(")");
                    string innerFormula = bFormula.ToString();

                    // Both formulas and the verified range are passed to the shared helper, and
                    // then the value cell is selected.
                    EaCommandValueListInsertInfoField.InsertFormulasInSheet(valueRange, formula, innerFormula);
                    
                    valueCell.Select();

                    // fill the undo/redo details
                    this.mValueFormulaString = innerFormula;
                    // The undo and redo state is recorded only after the formulas are in the
                    // sheet, with both ranges bound to the active workbook application.
                    this.mValueRange = new EaRange();
                    mValueRange.CreateFromXlRange(valueCell, EaSession.Instance.ActiveWbApplication);
                    this.mLabelFormulaString = formula;
                    this.mLabelRange = new EaRange();
                    mLabelRange.CreateFromXlRange(requestedCellRange, EaSession.Instance.ActiveWbApplication);

                    // check if the SAP formula cell style was applied, in that case ensure that Undo cleans the other flag
                    if (mValueRange.GetXlRange().Style.Name == EaStyleSet.StyleNames.Formula)
                    {
                        this.mIsSAPFormulaStyleApplied = true;
                        EaFddItem fddItem = GetFddItem();
                        if (fddItem != null)
                        {
                            fddItem.IsSAPFormulaStyleApplied = true;
                        }
                    }
                    insertFddResult = true;
                }
            }
            else
            {
                // Protected sheet contents block insertion; the message is queued and the result
                // stays false.
                int messageId = 105076;
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageId);
                CnSession.Instance.Messenger.Add(messengerConfig);
            }
            return insertFddResult;
        }

        /// <summary>
        /// Searches for the FDD component inside the Excel workbook which was affected by the the information filter component.
        /// </summary>
        /// <returns>A reference to the found EaFddItem object when the Information Field created a filter component.
        /// When ano information field was created, returns null.</returns>
        private EaFddItem GetFddItem()
        {
            // With no recorded value cell, or a cell without a defined name, there is nothing to
            // look up and null is returned.
            if (mValueRange != null)
            {
                IName name = mValueRange.GetXlRange().Name;
                string itemName = null;

                if (name != null)
                {
                    // The item key is the defined name without as many leading characters as the
                    // prefix literal has, e.g. a name of XYZFILTER_1 gives FILTER_1.
                    itemName = name.Name.Substring("SAP".Length);
                }

                // try to find the item if it exists
                if (itemName != null)
                {
                    // The "as" cast returns null when the key belongs to an item that is not a
                    // filter component.
                    return EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(itemName) as EaFddItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Set the undo text based on the created information field.
        /// </summary>
        /// <param name="fieldName">The name of the information field which has been created.</param>
        private void SetUndoText(string fieldName)
        {
            // For a value text of Region the undo text becomes "Insert Filter Component 'Filter by
            // Region'".
            mUndoText = CoLanguageOptions.GetLocalizedText("mni.xl.inffld.UndoText", "Insert Filter Component 'Filter by {0}'", fieldName);
        }

        /// <summary>
        /// Fill the command value list with the characteristics of all available data providers.
        /// </summary>
        /// <param name="dataProviders"> Available data providers.</param>
        private void CreateValueList(CrDataProviderManager dataProviders)
        {
            // The list is cleared first, so each call reflects only the providers present now.
            Values.Clear();

            //communicate in this dictionary which characteristics we have already processed, because a characteristic can be contained in several data providers.
            Dictionary<string, CrQvCharacteristic> processedChars = new Dictionary<string, CrQvCharacteristic>();

            //we collect all characteristics in this list, so that we can sort them by display text at a later point.
            List<CrQvCharacteristic> dimensionCharacteristics = new List<CrQvCharacteristic>();
            foreach (ICrDataProvider dataProvider in dataProviders)
            {
                // Providers without a query view, or whose query view is not ready, contribute
                // nothing.
                if (dataProvider.CrQueryView?.QueryView != null && dataProvider.IsQueryViewReady())
                {
                    java.util.Iterator it = ((java.util.List)dataProvider.CrQueryView.QueryView.getCharacteristicsForDrillDown()).iterator();
                    while (it.hasNext())
                    {
                        if (it.next() is IQvCharacteristic characteristic)
                        {
                            // skip characteristic if there is no member selection - fix for issue #252042
                            if (characteristic.supportsSelectionState() && !processedChars.ContainsKey(characteristic.getName()))
                            {
                                CrQvCharacteristic resChar = dataProvider.CrQueryView.GetCharacteristic(characteristic);
                                processedChars.Add(characteristic.getName(), resChar);
                                dimensionCharacteristics.Add(resChar);
                            }
                        }
                    }
                }
            }

            // Sorting uses the characteristic text, before structures with key figures are
            // relabelled, so a relabelled entry keeps its sorted position.
            dimensionCharacteristics.Sort(new CharComparerByText());

            foreach (CrQvCharacteristic characteristic in dimensionCharacteristics)
            {
                CoCommandValue nextCommandValue;
                if (characteristic.Characteristic is IMdStructure structure && structure.containsKeyfigures())
                {
                    // A structure that contains key figures is shown under the localized
                    // "Measures" caption instead of its own text.
                    nextCommandValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures"));
                }
                else
                {
                    nextCommandValue = new CoCommandValue(CoDisplayUtils.GetText(characteristic));
                }

                // ID holds the internal name and Tag the characteristic, which ExecuteCommand
                // reads back through Values[Index].
                nextCommandValue.ID = characteristic.Characteristic.getName();
                nextCommandValue.Tag = characteristic;
                Values.Add(nextCommandValue);
            }
        }

        private class CharComparerByText : IComparer<CrQvCharacteristic>
        {
            int IComparer<CrQvCharacteristic>.Compare(CrQvCharacteristic x, CrQvCharacteristic y)
            {
                // string.Compare is culture-sensitive and orders a null text before any non-null
                // text.
                return string.Compare(x.GetText(), y.GetText());
            }
        }
    }
}
