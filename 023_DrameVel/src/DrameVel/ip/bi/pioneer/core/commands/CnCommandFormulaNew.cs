namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
    using DrameVel.Cof.Interfaces.Profiling;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.statistic;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.controls.formula;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.office;
    using dramevel.ip.bi.pioneer.core.statistic;
    using dramevel.ip.bi.pioneer.core.utils;
    /// <summary>
    /// Context-menu command that creates a new formula member in the measure structure through the
    /// formula editor dialog; undo and redo restore the query view state captured before the dialog
    /// opens.
    /// </summary>
    [Serializable]
    public class CnCommandFormulaNew : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        protected override void Init()
        {
            string lName;
            // undone if not contained in command list of XML or if no default text should be used (otherwise use text from XML):
            lName = CoLanguageOptions.GetLocalizedText("cmd.FormulaNew", "Add Advanced Calculation...");
            Init("dramevel.ip.bi.pioneer.core.command.FormulaNew", -1, lName);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandFormulaNew(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFormulaNew(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override string UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("cmd.NewFormulaUndo", "Add Free-Form Calculation '{0}'", TextUndoRedo); }
        }

        protected override bool ExecuteCommand()
        {
            if (CommandContext?.FirstView == null)
                return false;

            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);

            if (lQueryView == null)
                return false;
            
            IQvStructure lStructure = CrTypes.Instance.TryGetStructure(CommandContext.FirstView.ModelObject);

            if (lStructure == null)
                return false;
            
            IQvFormula lFormula = GetFormula(CommandContext);

            if(lFormula == null)
                return false;

            // The state is captured before the dialog runs, so undo returns to the view as it was
            // before any change from this command. A cancelled dialog still leaves this capture in
            // place.
            CaptureUndoState(lQueryView);

            // this is required as the FormulaEditor is destroying the formula object:
            var lCurrentFormulaName = lFormula.getText();

            // we need to set the current DPI context for the modal dialog, as it is not the owner of the current control - and might be a different control than the current DPI has been determined from.
            // however for now we only set a default context, assuming the Excel Addin always works in Non-Client PerMonitorV2 mode
            using (new DefaultWinFormsDpiContextBlock())
            using (CnFormulaEditorDialog lDialog = new CnFormulaEditorDialog())
            {
                // The dialog receives the formula already named by GetFormula; without that name
                // the dialog does not close on its own.
                lDialog.Init(lQueryView, lStructure, lFormula);

                // Create the profiling and close it after dialog execution
                ICoStatisticEvent lWaitEvent = StartProfiling();
                Boolean ok;
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Formula Editor"))
                {
                    // The Office application window is used as owner, so the dialog is modal to
                    // the host rather than to whichever control raised the command.
                    ok = lDialog.ShowDialog(new CrWin32Window(new System.IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == DialogResult.OK;
                }
                // Profiling is stopped on both branches before returning. StopProfiling can
                // rethrow an exception stored in the session, so a failure during the dialog
                // surfaces here.
                if (ok)
                {
                    StopProfiling(lWaitEvent);
                    // check if dialog contains valid return variables
                    if (!IsValid(lDialog))
                        return false;
                    // transfer data from dialog to the formula object
                    lFormula.setText(lDialog.FormulaName);
                    lFormula.setInputString(lDialog.FormulaString);
                    // Aggregation is applied after name and input string, so an override of
                    // SetFormulaAggregation sees the final formula text.
                    SetFormulaAggregation(lDialog, lQueryView.QueryView, lFormula);
                    // add a formula to its structure and to the filter
                    Boolean lStructureChanged = AddFormulaIfNecessary(lStructure, lFormula);
                    // check wether the formula object changed
                    Boolean lFormulaTextChanged = IsFormulaTextChanged(lFormula, lCurrentFormulaName);
                    // A redisplay is raised only when the structure gained the member or the name
                    // differs from the proposed one, e.g. the proposed name kept and the member
                    // not added gives no redisplay.
                    if (lStructureChanged || lFormulaTextChanged)
                    {
                        lQueryView.RaiseRedisplayNecessary();
                    }
                    // The final name feeds the "{0}" placeholder of UndoRedoDisplayText.
                    TextUndoRedo = lFormula.getText();
                }
                else
                {
                    StopProfiling(lWaitEvent);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hook for subclasses whose dialog offers an aggregation choice; it runs before the
        /// formula is added to the structure.
        /// </summary>
        protected virtual void SetFormulaAggregation(CnFormulaEditorDialog iFormulaEditorDialog, IQueryView iQueryView, IQvFormula iFormula)
        {
            // intentionally left blank - it cannot be assumed that a aggregation strategy is supported by the formula editor dialog
        }

        private void CaptureUndoState(CrQueryView iQueryView)
        {
            if (iQueryView == null)
                return;

            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();
        }

        private void StopProfiling(ICoStatisticEvent iWaitEvent)
        {
            if (iWaitEvent == null)
                return;

            CnSession.Instance.StatisticAdaptor.EndEvent(null, iWaitEvent);
            CnSession.Instance.CheckThrowStoredException();
        }

        private ICoStatisticEvent StartProfiling()
        {
            return CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Formula Create", true);
        }

        /// <summary>
        /// Returns false when ExecuteCommand stopped before capturing state. A redisplay follows
        /// only a successful restore.
        /// </summary>
        public override bool Undo()
        {
            if (mUndoQueryViewStateChange == null)
                return false;

            bool bResult = mUndoQueryViewStateChange.Undo();
            if (bResult)
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();

            return bResult;
        }

        public override bool Redo()
        {
            if (mUndoQueryViewStateChange == null)
                return false;

            bool bResult = mUndoQueryViewStateChange.Redo();
            if (bResult)
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();

            return bResult;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }
        
        /// <summary>
        /// Update the visible states (Enabled and Visible properties).
        /// Must not depend upon CoCommandContext.Action.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Both flags start false, so every early return leaves the command hidden and
            // disabled.
            Enabled = false;
            VisibleInContextMenu = false;

            if (iCommandContext?.Views == null || iCommandContext.FirstView == null)
                return;
            else
            {
                CrQueryView lReferenceQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);

                if (lReferenceQueryView == null)
                    return;

                var lStructureMembers = GetMembers(iCommandContext.Views, lReferenceQueryView);

                if (lStructureMembers == null)
                    return;

                if (lStructureMembers.Count == 0)
                    return;

                // The command is shown once any valid measure member is selected, but it stays
                // disabled unless the texts are unique and the first member has no dynamic
                // calculation.
                VisibleInContextMenu = true;

                // Only the first selected member is checked; GetMembers already ensured that all
                // of them share one structure.
                if (!StructureHasUniqueMemberTexts(lStructureMembers[0]))
                    return;

                if (IsMemberWithDynamicCalculation(lStructureMembers[0]))
                    return;

                this.Enabled = true;
            }
        }

        /// <summary>
        /// Check if the formula has to be added and conduct it if the case.
        /// </summary>
        /// <param name="iStructure">structure to which the formula should be added</param>
        /// <param name="iFormula">the formula</param>
        /// <returns>true if the formula was added to the structure and the filter, false otherwise</returns>
        protected virtual bool AddFormulaIfNecessary(IQvStructure iStructure, IQvFormula iFormula)
        {
            // The filter is only touched after the member is in the structure; if that add fails,
            // neither change is made.
            if (!AddToMeasures(iStructure, iFormula)) 
                return false;

            AddToFilter(iStructure, iFormula);
            return true;
        }
        
        /// <summary>
        /// Check whether data returned by the Dialog is valid
        /// </summary>
        /// <param name="iFormulaEditor">the dialog</param>
        /// <returns>true if the data is valid, false otherwise</returns>
        protected virtual bool IsValid(CnFormulaEditorDialog iFormulaEditor)
        {
            if (iFormulaEditor == null) 
                return false;
            
            if (string.IsNullOrEmpty(iFormulaEditor.FormulaName)) 
                return false;

            if (string.IsNullOrEmpty(iFormulaEditor.FormulaString)) 
                return false;

            return true;
        }

        /// <summary>
        /// Return a new formula object
        /// </summary>
        /// <returns>The formula object</returns>
        protected virtual IQvFormula GetFormula(CoCommandContext iCommandContext)
        {
            if (iCommandContext?.FirstView == null)
                return null;

            IQvStructure lStructure = CrTypes.Instance.TryGetStructure(iCommandContext.FirstView.ModelObject);

            if (lStructure == null) 
                return null;
            
            // A structure without room for further members yields no formula, which makes
            // ExecuteCommand return false before any state is captured.
            if (!lStructure.hasCapacityForNewStructureMembers()) 
                return null;

            // The query view is resolved from the command's own context, not from iCommandContext.
            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(this.CommandContext.FirstView.ModelObject);

            if (lQueryView == null)
                return null;
            
            IQvFormulaCapabilities lFormulaCapabilities = ((IQvCharacteristic)lStructure).getFormulaCapabilities();

            if (lFormulaCapabilities == null) 
                return null;

            if (!lFormulaCapabilities.supportsNewFormulas()) 
                return null;

            IQvFormula lFormula = lFormulaCapabilities.createFormulaMember();

            CnFormulaModel lFormulaModel = new CnFormulaModel(lQueryView.QueryView, lStructure, lFormula);

            // The model proposes a name not yet used in the structure; the dialog later receives
            // it as the default.
            var lFormulaName = lFormulaModel.GetNextFreeFormulaName();

            // IMPORTANT: We need to set the formula name immediately otherwise the dialog will not close automatically
            lFormula.setText(lFormulaName);     

            return lFormula;
        }

        /// <summary>
        /// Check whether the given member is a structure and has unique member texts 
        /// </summary>
        /// <param name="iMember">the member to check</param>
        /// <returns>true if the member has unique texts, false otherwise</returns>
        private Boolean StructureHasUniqueMemberTexts(IQvStructureMember iMember)
        {
            if (!(iMember?.getCharacteristic() is IQvStructure lStructure))
                return false;
                
            return CrQvStructure.HasUniqueMemberTexts(lStructure);
        }
        
        /// <summary>
        /// Check wether the member has a dynamic calculation (e.g. %)
        /// </summary>
        /// <param name="iStructureMember">the member to check</param>
        /// <returns>true if the member has a dynamic calculation, false otherwise</returns>
        public static Boolean IsMemberWithDynamicCalculation(IQvStructureMember iStructureMember)
        {
            // With no query view the member counts as having no dynamic calculation.
            IQueryView lQueryView = iStructureMember?.getQueryView();

            if (lQueryView == null)
                return false;

            // A single data cell without a detail calculation is enough to return false. The
            // result is true only when every cell has one, and also when there are no cells at
            // all.
            foreach (IQvDataCell lDataCell in CrQueryView.GetDataCells(iStructureMember, lQueryView))
            {
                if (lDataCell.getDetailCalculation().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// This methods creates a list of the selected members if all pass the following conditions:
        /// - All members belong to the same structure
        /// - All structures are from type "Measure Structure"
        /// - The structures support formulas
        /// </summary>
        /// <param name="iViews">the selected views</param>
        /// <param name="iReferenceQueryView">the query view requesting the command</param>
        /// <returns>list of members or null</returns>
        private List<IQvStructureMember> GetMembers(List<ICoSelectable> iViews, CrQueryView iReferenceQueryView)
        {
            if (iViews == null)
                return null;
            
            if (iReferenceQueryView == null)
                return null;
            
            List<IQvStructureMember> lMembers = new List<IQvStructureMember>();
            IQvStructure lStructure = null;

            foreach (ICoSelectable lSelectable in iViews)
            {
                CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(lSelectable.ModelObject);
                
                // Every selected view must belong to the reference query view; one foreign view
                // makes the whole selection invalid.
                if(!iReferenceQueryView.Equals(lQueryView))
                    return null;
                
                if (!(CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject)?.Characteristic is IQvStructure lMemberStructure))
                    return null;

                if (!lMemberStructure.hasCapacityForNewStructureMembers()) 
                    return null;

                // The first member's structure becomes the reference that all later members must
                // equal.
                if (lStructure == null)
                    lStructure = lMemberStructure;
                
                if(!lStructure.Equals(lMemberStructure))
                    return null;
                
                IQvFormulaCapabilities lFormulaCapabilities = ((IQvCharacteristic)lMemberStructure).getFormulaCapabilities();

                if (lFormulaCapabilities == null) 
                    return null;
                
                if(!lFormulaCapabilities.supportsNewFormulas())
                    return null;
                
                if (!(CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject)?.CharacteristicMember is IQvStructureMember lMember))
                    return null;
                
                lMembers.Add(lMember);
            }
            // An empty list comes back only when iViews is empty; the caller treats this like
            // null.
            return (lMembers);
        }
        
        /// <summary>
        /// Add the formula to the measure structure, so that it is shown in the Rows/Columns.
        /// </summary>
        /// <param name="iStructure">structure to which the formula should be added</param>
        /// <param name="iFormula">the formula</param>
        /// <returns>true if the formula was added, false otherwise</returns>
        private Boolean AddToMeasures(IQvStructure iStructure, IQvFormula iFormula)
        {
            if (iStructure == null) 
                return false;
            
            if (iFormula == null) 
                return false;
            
            IQvFormulaCapabilities lFormulaCapabilities = ((IQvCharacteristic)iStructure).getFormulaCapabilities();

            if (lFormulaCapabilities == null) 
                return false;

            lFormulaCapabilities.getFormulaMembers().add(iFormula);
            // The data cells are requested right after the add. The returned value is not used.
            iStructure.getQueryView().getDataCells();
            return true;
        }

        /// <summary>
        /// Add the formula to the filter
        /// </summary>
        /// <param name="iStructure">structure to which the formula should be added</param>
        /// <param name="iFormula">the formula</param>
        private void AddToFilter(IQvStructure iStructure, IQvFormula iFormula)
        {
            // The filter is only extended when the structure allows automatic insertion; otherwise
            // the member shows only through the structure.
            if(CrCharacteristic.IsAutomaticFilterInsertAllowed(iStructure))
                iStructure.getSelectionState().addMember(iFormula);
        }
        
        private Boolean IsFormulaTextChanged(IQvFormula iFormula, String iOldText)
        {
            if (iFormula == null)
                return false;
            return iFormula.getText() != iOldText;
        }
    }
}
