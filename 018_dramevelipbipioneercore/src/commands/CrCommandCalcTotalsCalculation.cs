/*
 * Lets the user pick how totals are calculated for the data cells of a selected structure member
 * in a query view. The choices are minimum, sum, median, hide, default and others. Init loads the
 * localized option labels and then registers the command, which builds the value list from those
 * labels. UpdateVisibleState enables the command only when exactly one view shows a structure
 * member whose data cells all support calculations, and marks the supported and current options.
 * ExecuteCommand captures the query view state for undo, then applies the chosen option to every
 * data cell of that member. Undo and Redo replay the captured state change.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands {
    /// <summary>
    /// Calc Totals Calculation
    /// This command calculates Total measure selection based on drillstate.
    /// </summary>
    [System.Serializable]
    public class CrCommandCalcTotalsCalculation : CoCommandValueListBase, ICrUndoByQueryViewStateXML {

        /// <summary>
        /// Holds the query view state captured in ExecuteCommand. It stays null until the first
        /// execution, so Undo and Redo return false before then.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        /// <summary>
        /// Label of the chosen option, set in ExecuteCommand and used as {0} in
        /// UndoRedoDisplayText. Before any execution it stays an empty string.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedoAggregation = "";
        /// <summary>
        /// Text of the selected characteristic member, set in ExecuteCommand and used as {1} in
        /// UndoRedoDisplayText.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedoMeasure = "";
        /// <summary>
        /// Localized option labels, filled by InitTexts and read by CreateValueList. They are
        /// non-serialized, so after deserialization they stay empty until InitTexts runs again.
        /// </summary>
        [NonSerialized]
        private string mTextMIN = "";
        [NonSerialized]
        private string mTextMAX = "";
        [NonSerialized]
        private string mTextSUM = "";
        [NonSerialized]
        private string mTextSUM_ROUNDED = "";
        [NonSerialized]
        private string mTextCOUNT = "";
        [NonSerialized]
        private string mTextCOUNT_ONLY_NORMAL = "";
        [NonSerialized]
        private string mTextDEVIATION = "";
        [NonSerialized]
        private string mTextAVERAGE = "";
        [NonSerialized]
        private string mTextAVERAGE_ONLY_NORMAL = "";
        [NonSerialized]
        private string mTextMEDIAN = "";
        [NonSerialized]
        private string mTextMEDIAN_ONLY_NORMAL = "";
        [NonSerialized]
        private string mTextVARIANCE = "";
        [NonSerialized]
        private string mTextHIDE = "";
        [NonSerialized]
        private string mTextNONE = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor">command processor</param>
        public CrCommandCalcTotalsCalculation(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand">source command object</param>
        public CrCommandCalcTotalsCalculation(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Initialize member variables and base member variables with the given values
        /// </summary>
        protected override void Init()
        {
            // InitTexts must run before Init(name, icon, text), because that call ends in
            // CreateValueList, which reads the label fields. In the other order every option would
            // carry an empty label.
            InitTexts();

            string text = CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsCalculation", "Calculate Totals As");
            Init("dramevel.ip.bi.pioneer.core.command.CalcTotalsCalculation", -1, text);
        }

        /// <summary>
        /// Gets texts for options
        /// </summary>
        protected void InitTexts()
        {
            // Each call supplies a key and a fallback label, and the result becomes the display
            // text of one entry in the value list.
            mTextMIN = CoLanguageOptions.GetLocalizedText("mni.Totals.MIN", "Minimum");
            mTextMAX = CoLanguageOptions.GetLocalizedText("mni.Totals.MAX", "Maximum");
            mTextSUM = CoLanguageOptions.GetLocalizedText("mni.Totals.SUM", "Sum");
            mTextSUM_ROUNDED = CoLanguageOptions.GetLocalizedText("mni.Totals.SUM_ROUNDED", "Sum of Rounded Values");
            mTextCOUNT = CoLanguageOptions.GetLocalizedText("mni.Totals.COUNT", "Count of All Detailed Values");
            mTextCOUNT_ONLY_NORMAL = CoLanguageOptions.GetLocalizedText("mni.Totals.COUNT_ONLY_NORMAL", "Count of All Detailed Values that are Not Zero, Null or Error");
            mTextDEVIATION = CoLanguageOptions.GetLocalizedText("mni.Totals.DEVIATION", "Standard Deviation");
            mTextAVERAGE = CoLanguageOptions.GetLocalizedText("mni.Totals.AVERAGE", "Average");
            mTextAVERAGE_ONLY_NORMAL = CoLanguageOptions.GetLocalizedText("mni.Totals.AVERAGE_ONLY_NORMAL", "Average of All Detailed Values that are Not Zero, Null or Error");
            mTextMEDIAN = CoLanguageOptions.GetLocalizedText("mni.Totals.MEDIAN", "Median");
            mTextMEDIAN_ONLY_NORMAL = CoLanguageOptions.GetLocalizedText("mni.Totals.MEDIAN_ONLY_NORMAL", "Median of All Detailed Values that are Not Zero, Null or Error");
            mTextVARIANCE = CoLanguageOptions.GetLocalizedText("mni.Totals.VARIANCE", "Variance");
            mTextHIDE = CoLanguageOptions.GetLocalizedText("mni.Totals.HIDE", "Hide");
            mTextNONE = CoLanguageOptions.GetLocalizedText("mni.Totals.NONE", "Default");
        }

        /// <summary>
        /// Initialize member variables and base member variables with the given values
        /// </summary>
        /// <param name="iName">Name</param>
        /// <param name="iIconId">IconId</param>
        /// <param name="iText">Text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            // Sets the command flags first, then builds the value list, so the list always
            // reflects the labels loaded just before.
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            ForceUpdateCommandState = true;

            // Builds the fourteen option entries from the label fields filled by InitTexts.
            CreateValueList();
        }

        /// <summary>
        /// Check if valid central view is selected and set resultCalculation if wanted.
        /// </summary>
        /// <returns>true if one single central view is selected</returns>
        protected override bool ExecuteCommand()
        {
            // The result stays true on every path, including when no view, member or structure was
            // found and nothing changed.
            bool bResult = true;

            if (CommandContext != null && CommandContext.Views != null && CommandContext.Views.Count > 0)
            {
                // Only the first selected view is used, even if several views are in the context.
                CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                if (queryView != null)
                {
                    // The state is captured before anything is modified, so Undo can restore it.
                    // It is captured even when the query view is missing or the member is not a
                    // structure, in which case undo restores an unchanged state.
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();

                    if (queryView.QueryView != null)
                    {
                        //execute action
                        CoCommandValue commandValue;
                        // Takes the value list entry at the current Index. Because this is
                        // positional, the order of entries in CreateValueList decides which
                        // calculation a given index applies.
                        commandValue = Values[Index];
                        if (commandValue != null)
                        {
                            // Stored before the tag check, so the undo text names the chosen
                            // option even if it is then not applied.
                            mTextUndoRedoAggregation = commandValue.Text;

                            // Only entries whose Tag is a ResultCalculation are applied.
                            // CreateValueList tags every entry this way.
                            if (commandValue.Tag is dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation)
                            {
                                dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation rc = (dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation)commandValue.Tag;

                                CrQvCharacteristicMember qvCharMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject);
                                if (qvCharMember != null)
                                {
                                    IQvCharacteristicMember charMember = (IQvCharacteristicMember)qvCharMember.CharacteristicMember;
                                    if (charMember != null)
                                    {
                                        mTextUndoRedoMeasure = charMember.getText();
                                        IQvCharacteristic ch = charMember.getCharacteristic();
                                        // Result calculations are applied only to structure
                                        // members. For any other characteristic nothing changes,
                                        // though the undo state was already captured.
                                        if (ch != null && ch is IQvStructure)
                                        {
                                            // Collects every data cell belonging to this structure
                                            // member in the current query view. Each cell gets the
                                            // same calculation.
                                            List<IQvDataCell> dataCells = CrQueryView.GetDataCells((IQvStructureMember)charMember, queryView.QueryView);
                                            foreach (IQvDataCell dc in dataCells)
                                            {
                                                // The calculated-values flag is set on each cell
                                                // before its result calculation is assigned.
                                                dc.setResultCalculationBasedOnCalculatedValues(true);
                                                dc.setResultCalculation(rc);
                                            }
                                            bResult = true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Description of the undo/redo-operations, as shown in the undo stack.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                // Formats the undo-stack entry from the chosen option label and the measure text.
                // For example, "Sum" and a measure named Revenue give "Calculate Totals as Sum for
                // Revenue" with the fallback text.
                return CoLanguageOptions.GetLocalizedText("cmd.CalcTotalsCalculationUndo", "Calculate Totals as {0} for {1}", mTextUndoRedoAggregation, mTextUndoRedoMeasure);
            }
        }

        /// <summary>
        /// Undo-Operation, change back the query view.
        /// </summary>
        /// <returns>Returns false if undo was not applicable</returns>
        public override bool Undo()
        {
            // Returns false when no state was captured, i.e. the command never executed.
            bool bResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                bResult = mUndoQueryViewStateChange.Undo();
            }
            return bResult;
        }

        /// <summary>
        /// Redo-Operation, redo the last query view.
        /// </summary>
        /// <returns>Returns false if redo was not applicable</returns>
        public override bool Redo()
        {
            bool bResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                bResult = mUndoQueryViewStateChange.Redo();
            }
            return bResult;
        }

        /// <summary>
        /// Queryview state change which can be used to undo the command
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Get the characteristic structure as IQvStructureMember if exactly one view is selected.
        /// </summary>
        /// <param name="iCommandContext">command context</param>
        /// <returns>structure member or null</returns>
        private IQvStructureMember GetStructureMember(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null) return null;

            if (iCommandContext.Views == null) return null;
            // Exactly one view is required. With two or more selected views this returns null, and
            // UpdateVisibleState leaves the command disabled and hidden.
            if (iCommandContext.Views.Count != 1) return null; // only for the case one cell is selected

            ICoModel model = iCommandContext.FirstView.ModelObject;
            if (model == null) return null;

            CrQvCharacteristicMember charMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(model);
            if (charMember == null) return null;

            dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember ch = charMember.CharacteristicMember;
            if (ch == null) return null;

            // The 'as' cast yields null for a member that is not a structure member, which also
            // disables the command.
            return ch as IQvStructureMember;
        }

        /// <summary>
        /// Update Visible state of this command
        /// </summary>
        /// <param name="iCommandContext">CommandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The command starts disabled and hidden, so every early return below leaves it off.
            Enabled = false;
            VisibleInContextMenu = false;

            IQvStructureMember selectedStructureMember = GetStructureMember(iCommandContext);
            if (selectedStructureMember == null)
                return;

            // Once a structure member is found the command becomes visible and enabled. The data
            // cell checks below can still disable it. If no cell list comes back, it stays enabled
            // without refreshing the value list.
            VisibleInContextMenu = true;
            Enabled = true;

            //Get datacells from characteristic structure
            List<IQvDataCell> dataCells = CrQueryView.GetDataCells(selectedStructureMember, selectedStructureMember.getQueryView());
            if (dataCells == null)
                return;

            //Enable initially
            foreach (IQvDataCell dataCell in dataCells)
            {
                // Null cells are skipped. A single non-null cell that fails either check disables
                // the whole command.
                if (dataCell != null)
                {
                    // For example, with three cells where the second reports no supported
                    // operators, the loop disables the command at the second cell and returns
                    // before UpdateValueList.
                    if (!dataCell.supportsCalculations())
                    {
                        Enabled = false;
                        return;
                    }
                    else if (dataCell.getSupportedResultCalculationOperators().size() == 0)
                    {
                        Enabled = false;
                        return;
                    }
                }
            }
            // Reached only when every non-null cell supports calculations and offers at least one
            // operator.
            UpdateValueList(dataCells);
        }

        /// <summary>
        /// Create value list of drill state commands
        /// </summary>
        protected override void CreateValueList()
        {
            // Clearing first keeps repeated calls from duplicating entries. The fixed order of
            // fourteen entries is what Index in ExecuteCommand refers to.
            Values.Clear();
            // Each entry pairs a label with the ResultCalculation value in its Tag. ExecuteCommand
            // reads that Tag back, and UpdateValueList compares it with each cell's current
            // calculation.
            Values.Add(new CoCommandValue(mTextMIN, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.MIN));
            Values.Add(new CoCommandValue(mTextMAX, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.MAX));
            Values.Add(new CoCommandValue(mTextSUM, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.SUM));
            Values.Add(new CoCommandValue(mTextSUM_ROUNDED, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.SUM_ROUNDED));
            Values.Add(new CoCommandValue(mTextCOUNT, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.COUNT));
            Values.Add(new CoCommandValue(mTextCOUNT_ONLY_NORMAL, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.COUNT_ONLY_NORMAL));
            Values.Add(new CoCommandValue(mTextDEVIATION, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.DEVIATION));
            Values.Add(new CoCommandValue(mTextAVERAGE, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.AVERAGE));
            Values.Add(new CoCommandValue(mTextAVERAGE_ONLY_NORMAL, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.AVERAGE_ONLY_NORMAL));
            Values.Add(new CoCommandValue(mTextMEDIAN, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.MEDIAN));
            Values.Add(new CoCommandValue(mTextMEDIAN_ONLY_NORMAL, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.MEDIAN_ONLY_NORMAL));
            Values.Add(new CoCommandValue(mTextVARIANCE, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.VARIANCE));
            Values.Add(new CoCommandValue(mTextHIDE, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.HIDE));
            Values.Add(new CoCommandValue(mTextNONE, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE));
        }

        /// <summary>
        /// Updates the selected items for the list
        /// </summary>
        /// <param name="iDataCells">DataCell selected from data grid</param>
        private void UpdateValueList(List<IQvDataCell> iDataCells)
        {
            // Each non-null cell rewrites the state of every entry, so the entries end up showing
            // the last non-null cell's supported operators and current calculation.
            if (iDataCells == null)
                return;
            //Initially set to the first selected item's state
            foreach (IQvDataCell dataCell in iDataCells)
            {
                if (dataCell != null)
                {
                    dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation resultCalculation = dataCell.getResultCalculation();
                    dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedOperators = dataCell.getSupportedResultCalculationOperators();

                    // A cell without a supported-operator list ends the update early, without
                    // raising the change notification below.
                    if (supportedOperators == null)
                        return;

                    foreach (CoCommandValue commandValue in Values)
                    {
                        // An entry is enabled only if this cell's supported operators contain its
                        // tag. Icon and toggle are reset for every entry before the current one is
                        // marked.
                        commandValue.Enabled = supportedOperators.contains(commandValue.Tag);
                        commandValue.IconID = -1;
                        commandValue.ToggleState = false;
                        // The entry matching the cell's current calculation gets icon 100 and is
                        // toggled. For example, a cell currently using SUM toggles the third entry
                        // (index 2) and clears all others.
                        if (commandValue.Tag.Equals(resultCalculation))
                        {
                            commandValue.IconID = 100;
                            commandValue.ToggleState = true;
                        }
                    }
                }
            }
            // Tells listeners that the value entries changed, so their enabled and toggle states
            // can be redrawn.
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        /// <summary>
        /// Clone the AggregationCalc command
        /// </summary>
        /// <param name="iCommandContext">command context</param>
        /// <returns>Cloned CrCommandCalcTotalsCalculation</returns>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            // After the base clone, the fourteen option labels are copied explicitly. The captured
            // undo state and the undo texts are not copied here.
            var clone = (CrCommandCalcTotalsCalculation)base.Clone(iCommandContext);

            //Clone additional data
            clone.mTextMIN = mTextMIN;
            clone.mTextMAX = mTextMAX;
            clone.mTextSUM = mTextSUM;
            clone.mTextSUM_ROUNDED = mTextSUM_ROUNDED;
            clone.mTextCOUNT = mTextCOUNT;
            clone.mTextCOUNT_ONLY_NORMAL = mTextCOUNT_ONLY_NORMAL;
            clone.mTextDEVIATION = mTextDEVIATION;
            clone.mTextAVERAGE = mTextAVERAGE;
            clone.mTextAVERAGE_ONLY_NORMAL = mTextAVERAGE_ONLY_NORMAL;
            clone.mTextMEDIAN = mTextMEDIAN;
            clone.mTextMEDIAN_ONLY_NORMAL = mTextMEDIAN_ONLY_NORMAL;
            clone.mTextVARIANCE = mTextVARIANCE;
            clone.mTextHIDE = mTextHIDE;
            clone.mTextNONE = mTextNONE;
            return clone;
        }
    }

}
