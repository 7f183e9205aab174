/*
 * Edits value-based conditions (measure filters) of a query view in a condition editor dialog,
 * with undo and redo through a captured query-view state. ExecuteCommand checks that the query
 * view supports conditions and captures its state. It loads the condition from the query view
 * using the CharacteristicAssignment mode, then presets its measure and characteristic members
 * from the current selection through SetDefaultMeasure. On OK the editor's condition is written
 * back. On cancel the command marks itself not undoable. UpdateVisibleState allows three kinds of
 * selection: a measure header member, a real data cell, or the grid itself when a matching
 * condition already exists. GetDrillContext links the assignment mode to the condition's drill
 * context for that last case.
 */
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.conditions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CnCommandFilterMeasureFilters : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        //  using [NonSerialized] for all the following attributes ensures
        //  that they are not serialized and that user no longer has deal with errors on serialization
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFilters", "Edit...");
            Init("dramevel.ip.bi.pioneer.core.command.FilterMeasureFilters", -1, commandText);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandFilterMeasureFilters(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        public CnCommandFilterMeasureFilters(CoCommandBase iCommand) : base(iCommand)
        { }

        public override String UndoRedoDisplayText
        { 
            get
            { 
                return CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFiltersUndo", "Filter all dimensions independently");
            } 
        }

        /// <summary>
        /// Derived classes can override this mode. It changes both which condition TransferFromBICS
        /// loads and which drill context GetDrillContext matches in UpdateVisibleState.
        /// </summary>
        protected virtual CreCharacteristicAssignment CharacteristicAssignment
        {
            get { return CreCharacteristicAssignment.All; }
        }

        protected override bool ExecuteCommand()
        {
            bool bWasModified = false;

            // These checks return false before any state is captured.
            if (CommandContext?.FirstView?.ModelObject == null)
                return false;

            var lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (lCrQueryView?.QueryView == null || !lCrQueryView.QueryView.supportsConditions())
                return false;

            // State is captured before the condition is read or edited, so Undo can restore what
            // existed before the dialog.
            this.mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lCrQueryView.RefKey);
            this.mUndoQueryViewStateChange.CaptureState();

            // A null condition ends the command with false, although the state has already been
            // captured.
            CrValueBasedCondition lCondition = CrValueBasedCondition.TransferFromBICS(lCrQueryView, CharacteristicAssignment);
            if (lCondition == null)
                return false;

            lCondition.QueryView = lCrQueryView;

            // The members are preset before the editor is initialized, so the condition passed to
            // Init already carries them.
            SetDefaultMeasure(lCondition, lCrQueryView);

            using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
            {
                using (var conditionEditor = new CnConditionEditorControl())
                {
                    conditionEditor.Init(lCondition, lCrQueryView, false);
                    // The statistic event spans the time the user spends in the dialog and is
                    // ended on both the OK and the cancel path.
                    var event1 = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Measure Filter", true);
                    bool bWaitingForUser;
                    // If the application or its profiling service is absent, the expression is
                    // null. A using statement accepts null and simply disposes nothing.
                    using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Condition Editor"))
                    {
                        // Only OK counts as confirmation; any other dialog result takes the cancel
                        // path.
                        bWaitingForUser = conditionEditor.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == DialogResult.OK;
                    }
                    if (bWaitingForUser)
                    {
                        CnSession.Instance.StatisticAdaptor.EndEvent(null, event1);
                        // This runs after the statistic event is ended, so the event is closed
                        // even if this call throws.
                        CnSession.Instance.CheckThrowStoredException();

                        //  write back the entries of the editor
                        CrValueBasedCondition.TransferToBICS(conditionEditor.Condition, lCrQueryView.QueryView);
                        bWasModified = true;
                    }
                    else
                    {
                        CnSession.Instance.StatisticAdaptor.EndEvent(null, event1);
                        CnSession.Instance.CheckThrowStoredException();
                        // A cancelled edit changes nothing, so the command is kept out of the undo
                        // history and returns false.
                        IsUndoable = false;
                    }
                }
            }
            return bWasModified;
        }

        public override bool Undo()
        {
            bool bWasModified = false;
            if (this.mUndoQueryViewStateChange != null)
                bWasModified = this.mUndoQueryViewStateChange.Undo();
            return bWasModified;
        }

        public override bool Redo()
        {
            bool bWasModified = false;
            if (this.mUndoQueryViewStateChange != null)
                bWasModified = this.mUndoQueryViewStateChange.Redo();
            return bWasModified;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return this.mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Results are collected in locals and assigned together at the end, so any failed check
        /// leaves the command hidden and disabled. The query view must support conditions and pass
        /// the navigation-state check with true before any selection kind is examined.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visible = false;

            if (iCommandContext?.FirstView?.ModelObject != null)
            {
                var lQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);

                if (lQueryView?.QueryView != null && lQueryView.QueryView.supportsConditions() && CrQueryView.DrilldownInNavigationState(lQueryView.QueryView, true))
                {
                    // measures structure is in columns?
                    CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                    // A selected member qualifies only if it is not a result member and belongs to
                    // a structure that contains key figures. It must also not be a formula itself.
                    if (lCrQvCharacteristicMember != null)
                    {
                        IQvCharacteristicMember lQvCharacteristicMember = (IQvCharacteristicMember)lCrQvCharacteristicMember.CharacteristicMember;
                        if (!lQvCharacteristicMember.getType().Equals(MemberType.RESULT)
                            && lQvCharacteristicMember.getCharacteristic() is IQvStructure
                            && ((IQvStructure)lQvCharacteristicMember.getCharacteristic()).containsKeyfigures()
                            && !(lQvCharacteristicMember is IQvFormula))
                        {
                            visible = true;
                        }
                    }
                    else if (iCommandContext.FirstView.ModelObject is ICrDataCell)
                    {
                        var lCrDataCell = iCommandContext.FirstView.ModelObject as ICrDataCell;
                        if (lCrDataCell != null && lCrDataCell.RsDataCell != null && !lCrDataCell.IsVirtual && !(GetMeasure(lCrDataCell) is IQvFormula))
                        {
                            visible = true;
                        }
                    }
                    else if (IsGridWithoutCells(iCommandContext))
                    {
                        if (CrCondition.GetConditions(lQueryView.QueryView) is List<IQvCondition> lConditions && CrQueryView.DrilldownInNavigationState(lQueryView.QueryView, false))
                        {
                            foreach (var condition in lConditions)
                            {
                                if (!CrCondition.IsBExCondition(condition) && condition.getDrillContext().Equals(GetDrillContext()))
                                {
                                    visible = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (visible)
                    {
                        // Visibility and enabling differ here. A visible command is enabled only
                        // if the navigation-state check with false also passes.
                        enabled = CrQueryView.DrilldownInNavigationState(lQueryView.QueryView, false);
                    }
                }
            }

            Enabled = enabled;
            VisibleInContextMenu = visible;
            Visible = visible;
        }

        /// <summary>
        /// Walks the selected views in order and stops at the first one that yields a measure. That
        /// view may be a key-figure structure member, a data cell, or a tuple element cell. lCell
        /// keeps the grid cell of the last view examined. The characteristic member is then taken
        /// from that cell only if it is a data cell, and is null otherwise.
        /// </summary>
        private void SetDefaultMeasure(CrCondition iCondition, CrQueryView iQueryView)
        {
            IQvStructureMember lMeasure = null; //  to be set
            ICrGridCell lCell = null;

            if (CommandContext?.Views != null)
            {
                foreach (var view in CommandContext.Views)
                {
                    if (view.ModelObject != null)
                    {
                        var lCrCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(view.ModelObject);
                        if (lCrCharacteristic?.Characteristic is IQvStructure lStructure && lStructure.containsKeyfigures())
                        {
                            // The member is taken from the first view's model object, and only a
                            // structure member is accepted.
                            if (CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject)?.CharacteristicMember is IQvStructureMember lCrCharMember)
                            {
                                lMeasure = lCrCharMember;
                                break;
                            }
                        }

                        lCell = CrTypes.Instance.TryGetGridCell(view.ModelObject);

                        if (lCell is ICrDataCell lDataCell)
                        {
                            lMeasure = GetMeasure(lDataCell);
                            break;
                        }

                        if (lCell is ICrTupleElementCell lRepeatedValueCell)
                        {
                            lMeasure = GetMeasure(lRepeatedValueCell);
                            break;
                        }
                    }
                }
            }

            // The key-figure member is set only when a measure was found; otherwise the condition
            // keeps the value it was loaded with.
            if (lMeasure != null && iCondition != null && iQueryView != null)
            {
                iCondition._KyfStructureMember.CrBICSBaseValue = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lMeasure);
            }

            IQvStructureMember lCharMember = GetStructureMember(lCell as ICrDataCell);
            if (iCondition != null && iQueryView != null)
            {
                // This assignment happens whether or not a member was found, so it can receive the
                // wrapper result for null.
                iCondition._CharStructureMember.CrBICSBaseValue = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lCharMember);
                // Example: two structures, neither with key figures, and a data cell selected. The
                // first characteristic member comes from structure 0 through GetStructureMember,
                // the second from structure 1 here.
                if (iQueryView.QueryView.countStructures() == 2)
                {
                    IQvStructure lQvStructure1 = iQueryView.QueryView.getStructure(0);
                    IQvStructure lQvStructure2 = iQueryView.QueryView.getStructure(1);
                    if (!lQvStructure1.containsKeyfigures() && !lQvStructure2.containsKeyfigures())
                    {
                        // The member is read from the cell when the selection was a data cell;
                        // otherwise it stays null.
                        IQvStructureMember lCharMember2 = (lCell as ICrDataCell)?.RsDataCell?.getDataCell()?.getStructureMember(lQvStructure2);
                        iCondition._SecondCharStructureMember.CrBICSBaseValue = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lCharMember2);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the query view's structures by index and returns the cell's member in the first
        /// structure that contains key figures. It returns null if the cell has no result-set data
        /// cell or no structure has key figures.
        /// </summary>
        private IQvStructureMember GetMeasure(ICrDataCell iDataCell)
        {
            IQvStructureMember lMeasure = null;

            IQvDataCell lDataCell = iDataCell?.RsDataCell?.getDataCell();

            if (lDataCell != null)
            {
                IQueryView lQueryView = lDataCell.getQueryView();
                for (int i = 0; i < lQueryView.countStructures(); i++)
                {
                    IQvStructure lStructure = lQueryView.getStructure(i);
                    if (lStructure.containsKeyfigures())
                    {
                        lMeasure = lDataCell.getStructureMember(lStructure);
                        break;
                    }
                }
            }
            return lMeasure;
        }


        /// <summary>
        /// Returns the first member of the tuple that is a structure member with a key figure, or
        /// null if the cell, its tuple or the iterator is missing or none matches.
        /// </summary>
        private IQvStructureMember GetMeasure(ICrTupleElementCell iTupleElementCell)
        {
            IQvStructureMember lMeasure = null;
            java.util.Iterator lIterator = iTupleElementCell?.Tuple?.characteristicMemberIterator();

            if (lIterator != null)
            {
                while (lIterator.hasNext())
                {
                    if (lIterator.next() is IQvStructureMember member && member.hasKeyfigure())
                    {
                        lMeasure = member;
                        break;
                    }
                }
            }

            return lMeasure;
        }

        /// <summary>
        /// This mirrors the data-cell GetMeasure but picks the first structure without key figures.
        /// Example: with structures [measures, products] it returns the cell's member of structure
        /// 1.
        /// </summary>
        private IQvStructureMember GetStructureMember(ICrDataCell iDataCell)
        {
            IQvStructureMember lStructureMember = null;

            IQvDataCell lDataCell = iDataCell?.RsDataCell?.getDataCell();

            if (lDataCell != null)
            {
                IQueryView lQueryView = lDataCell.getQueryView();
                for (int i = 0; i < lQueryView.countStructures(); i++)
                {
                    IQvStructure lStructure = lQueryView.getStructure(i);
                    if (!lStructure.containsKeyfigures())
                    {
                        lStructureMember = lDataCell.getStructureMember(lStructure);
                        break;
                    }
                }
            }
            return lStructureMember;
        }

        /// <summary>
        /// Any assignment mode not listed leaves null. Equals with null does not match, so then no
        /// existing condition makes the command visible in the grid case.
        /// </summary>
        private DrillContext GetDrillContext()
        {
            DrillContext drillContext = null;
            switch (CharacteristicAssignment)
            {
                case CreCharacteristicAssignment.All:
                    drillContext = DrillContext.EACH_INDEPENDENT;
                    break;
                case CreCharacteristicAssignment.DetailRows:
                    drillContext = DrillContext.DETAILS_ON_ROWS;
                    break;
                case CreCharacteristicAssignment.DetailCols:
                    drillContext = DrillContext.DETAILS_ON_COLUMNS;
                    break;
                case CreCharacteristicAssignment.FilterForAxis:
                case CreCharacteristicAssignment.FilterForAxisSingleLine:
                    // current wizard does not support data source filter but filter condition need drill context
                    drillContext = DrillContext.CHARACTERISTICS;
                    break;
            }
            return drillContext;
        }

        /// <summary>
        /// True only when the first view belongs to a model item grid but is not itself a grid
        /// cell.
        /// </summary>
        private bool IsGridWithoutCells(CoCommandContext iCommandContext)
        {
            if (iCommandContext?.FirstView == null)
                return false;
            if (CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject) == null)
                return false;
            if (CrTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject) != null)
                return false;
            return true;
        }
    }
}
