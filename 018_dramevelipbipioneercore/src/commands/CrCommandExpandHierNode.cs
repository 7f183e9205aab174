/*
 * Expands a collapsed hierarchy node under the selected grid cell and holds the undo machinery and
 * helpers that the collapse command inherits. Before changing anything, ExecuteCommand snapshots
 * query view state. It uses the single field, or for a dimension synchronization master a list
 * covering the master and every dependent view. It then switches the cell's tuple to expanded and,
 * for a master, the matching tuple in each dependent. Undo and Redo use the list when it holds
 * entries and otherwise the single snapshot. GetGridCellTupleElement refetches the tuple from a
 * rebuilt grid matrix when the cached one is stale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;
using bicsConstants = dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Base for both drill commands; the collapse command relies on the protected fields and
    /// helpers declared here.
    /// </summary>
    [Serializable()]
    public class CrCommandExpandHierNode : CoCommandBase
    {
        #region ## ===  [member variables]  === ##


        /// <summary>
        /// Snapshot for a characteristic without any sync relationship; marked NonSerialized, so a
        /// serialized copy carries no undo data.
        /// </summary>
        [NonSerialized()]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// Snapshots for a sync master and its dependents, filled through
        /// AddCapturedStateToUndoList; also excluded from serialization.
        /// </summary>
        [NonSerialized()]
        protected List<CrUndoQueryViewStateChange> mUndoQueryViewStateChangeList;

        #endregion


        #region ## ===  [constructors]  === ##

        /// <summary>
        /// default constructor
        /// </summary>
        public CrCommandExpandHierNode(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {

        }


        #endregion


        #region ## === [public methods] === ##


        #region ## ===  [command & menu text setting]  === ##

        protected override void Init()
        {
            // Localized caption with "Expand" as fallback, registered under this command's id with
            // icon id -1.
            string cmdText = CoLanguageOptions.GetLocalizedText("cmd.CrCommandExpandHierNode", "Expand");
            Init("dramevel.ip.bi.pioneer.core.command.expandHierNode", -1, cmdText);
        }


        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            // The one flag switched off here; the collapse command inherits this setting through
            // its call to base.Init.
            IsInvalidatingNewLinesContent = false;
        }

        #endregion


        public override string UndoRedoDisplayText
        {
            get
            {
                // The {0} placeholder is filled from TextUndoRedo, the expanded cell's text.
                return CoLanguageOptions.GetLocalizedText("cmd.ExpandHierNodeUndo", "Expand Hierarchy Node {0}", TextUndoRedo);
            }
        }

        /// <summary>
        /// Starts at true, so a missing context, a non-tuple cell or a cell that is not collapsed
        /// returns success with no change.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            //Result init to true to fail faster
            bool result = true;

            //Set a dependent query to be able to reset it afterwards
            if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null)
            {
                ICrTupleElementCell iGridCell = CrTypes.Instance.TryGetTupleElementCell(CommandContext.FirstView.ModelObject);

                if (iGridCell != null)
                {
                    CrQvCharacteristic tmpChar = iGridCell.CrQvCharacteristic;

                    IRsAxisTupleElement tupleElement = GetGridCellTupleElement(iGridCell);

                    // Only collapsed cells are processed.
                    if (iGridCell.DrillState != null && iGridCell.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED) && tmpChar != null)
                    {
                        if (!tmpChar.HasASyncRelationship)
                        {
                            // Captured before any toggle so that Undo returns to the collapsed
                            // layout.
                            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(tmpChar.CrQvAxis.CrQueryView.RefKey);
                            mUndoQueryViewStateChange.CaptureState();
                        }
                        else if (tmpChar.IsDimensionSynchronizationMaster)
                        {
                            // A new list per execution: the master's view first, then each
                            // dependent; this is the order Undo and Redo iterate.
                            mUndoQueryViewStateChangeList = new List<CrUndoQueryViewStateChange>();
                            AddCapturedStateToUndoList(tmpChar.CrQvAxis.CrQueryView.RefKey);
                            foreach (CrQvCharacteristic syncChar in tmpChar.DimensionSynchronizationDependents)
                            {
                                AddCapturedStateToUndoList(syncChar.CrQvAxis.CrQueryView.RefKey);
                            }
                        }
                        //Only process query views with hierarchy assigned and not the sync dependents
                        if (iGridCell.Characteristic.isHierarchyAssigned() && iGridCell.CharacteristicMember is INode)
                        {
                            result = CrHierarchyHelper.ToggleDrillState(tupleElement, true);
                        }

                        if (result && tmpChar.IsDimensionSynchronizationMaster) //synced dependends
                        {
                            foreach (CrQvCharacteristic dependentQvChar in tmpChar.DimensionSynchronizationDependents)
                            {
                                // Finds the dependent's tuple that matches the master tuple; null
                                // results are skipped.
                                IRsAxisTupleElement dependentTupleElement = CrHierarchyHelper.RetrieveDependantTuple(dependentQvChar.Characteristic, tupleElement);

                                if (dependentTupleElement != null)
                                {
                                    // Overwritten per dependent, so the last dependent found
                                    // decides the return value.
                                    result = CrHierarchyHelper.ToggleDrillState(dependentTupleElement, true);
                                }
                            }
                        }

                        //Save the name of the command as text. The member name of the left most member of the drilled cell is used.
                        TextUndoRedo = iGridCell.Text;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the list whenever it has entries, master view first; the first failing entry stops
        /// the loop and returns false, with earlier entries already undone. Without list entries
        /// the single snapshot is undone.
        /// </summary>
        public override bool Undo()
        {
            if (mUndoQueryViewStateChangeList != null && mUndoQueryViewStateChangeList.Count > 0)
            {
                foreach (CrUndoQueryViewStateChange undo in mUndoQueryViewStateChangeList)
                {
                    if (!undo.Undo())
                    {
                        return false;
                    }
                }
                return true;
            }
            return mUndoQueryViewStateChange.Undo();
        }
        /// <summary>
        /// Same precedence and order as Undo; stops and returns false at the first failing redo.
        /// </summary>
        public override bool Redo()
        {
            if (mUndoQueryViewStateChangeList != null && mUndoQueryViewStateChangeList.Count > 0)
            {
                foreach (CrUndoQueryViewStateChange redo in mUndoQueryViewStateChangeList)
                {
                    if (!redo.Redo())
                    {
                        return false;
                    }
                }
                return true;
            }
            return mUndoQueryViewStateChange.Redo();
        }

        /// <summary>
        /// Exposes only the single snapshot; the list built for sync masters is not reachable
        /// through this property.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Creates a snapshot for the query view with this reference key, captures its state at
        /// once and appends it; mUndoQueryViewStateChangeList must already exist.
        /// </summary>
        protected void AddCapturedStateToUndoList(string iRefKey)
        {
            CrUndoQueryViewStateChange tmpUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iRefKey);
            tmpUndoQueryViewStateChange.CaptureState();
            mUndoQueryViewStateChangeList.Add(tmpUndoQueryViewStateChange);
        }

        /// <summary>
        /// Update the button status.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Stays hidden and disabled unless the cell is collapsed, its characteristic has a
            // hierarchy assigned and its member is a non-leaf node.
            bool enabled = false;
            bool visible = false;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                ICrTupleElementCell iGridCell = CrTypes.Instance.TryGetTupleElementCell(iCommandContext.FirstView.ModelObject);

                if (iGridCell != null)
                {
                    // display the command item visible if an colapsed cell was selected
                    if (iGridCell.DrillState != null && iGridCell.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                    {
                        if (iGridCell.Characteristic.isHierarchyAssigned() && iGridCell.CharacteristicMember is INode)
                        {
                            // A leaf has nothing to expand, so it does not turn the command on.
                            if (!((INode)iGridCell.CharacteristicMember).isLeaf())
                            {
                                visible = true;
                                enabled = true;
                            }

                            // Checked only inside the hierarchy test; a sync dependent is then
                            // shown but disabled, even on a leaf.
                            CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);

                            // Dependent dimensions are not allowed to be toggled.
                            if (qvChar != null && qvChar.IsDimensionSynchronizationDependent)
                            {
                                visible = true;
                                enabled = false;
                            }
                        }
                    }
                }
            }

            Enabled = enabled;
            VisibleInContextMenu = visible;
            Visible = visible;
        }


        #endregion


        #region ## === [protected methods] === ##

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            // Delegates to CoCommandBase.Clone; the collapse command casts this result to its own
            // type.
            return base.Clone(iCommandContext);
        }

        /// <summary>
        /// True only when both iterators are non-null and yield the same distinct strings in any
        /// order. Example: dependent A, B, A and master B, A become lists [A, B] and [B, A], equal
        /// counts and equal sets, so true.
        /// </summary>
        protected bool CheckIfOuterCharMembersAreEqual(java.util.Iterator dependentOuterCharMembersIterator, java.util.Iterator masterOuterCharMembersStringListIterator)
        {
            List<string> dependentOuterCharMembersList = GetOuterCharMembersAsStringList(dependentOuterCharMembersIterator);
            List<string> masterOuterCharMembersList = GetOuterCharMembersAsStringList(masterOuterCharMembersStringListIterator);
            // Both lists are already free of duplicates, so equal counts together with SetEquals
            // mean exactly the same members.
            return dependentOuterCharMembersList != null && masterOuterCharMembersList != null
                && dependentOuterCharMembersList.Count == masterOuterCharMembersList.Count
                && new HashSet<string>(dependentOuterCharMembersList).SetEquals(masterOuterCharMembersList);
        }

        /// <summary>
        /// Returns null for a null iterator and an empty list for an exhausted one; each element is
        /// reduced to its ToString text, duplicates are dropped and first-seen order is kept.
        /// </summary>
        protected List<string> GetOuterCharMembersAsStringList(java.util.Iterator iIterator)
        {
            List<string> backList = null;
            if (iIterator != null)
            {
                backList = new List<string>();
                while (iIterator.hasNext())
                {
                    string outerCharMember = iIterator.next().ToString();
                    // Contains is a linear scan, so building the list is quadratic in the number
                    // of members.
                    if (!backList.Contains(outerCharMember))
                    {
                        backList.Add(outerCharMember);
                    }
                }
            }
            return backList;
        }

        protected bool HasDependents(CrQvCharacteristic iCharacteristic)
        {
            // A null characteristic counts as having no dependents.
            return iCharacteristic != null && iCharacteristic.IsDimensionSynchronizationMaster;
        }

        protected IRsAxisTupleElement GetGridCellTupleElement(ICrTupleElementCell iGridCell)
        {

            /* In the case that the grid range Mode was activated the result set data manager was to reset the TupleElements.
             * Therefore the resultSetManager is checked and the TupleElement will be retrieved anew from axis member list */
            IQueryView queryView = iGridCell.CrQvCharacteristic.Characteristic.getQueryView();
            // The cached tuple is returned as is unless the query view lacks an in-sync result set
            // or the tuple has no first tuple.
            IRsAxisTupleElement tupleElement = iGridCell.TupleElement;

            if (!queryView.hasInSyncResultSet() || tupleElement.getFirstTuple() == null)
            {
                // Either sign of staleness leads here: the grid behind the command's first view
                // reinitializes its matrix and the cell at the same row and column is read again.
                int gridRow = iGridCell.GridRow;
                int gridCol = iGridCell.GridColumn;
                // Reads CommandContext, so this helper needs a command context to be set.
                CrModelItemGrid mig = CrTypes.Instance.TryGetModelItemGrid(CommandContext.FirstView.ModelObject);
                mig.Grid.initMatrix();

                // getCell takes the column before the row; if the cell found is not a
                // tuple-element cell, the cached tuple is returned unchanged.
                if (mig.Grid.getCell(gridCol, gridRow) is ICrTupleElementCell gridCell)
                {
                    tupleElement = gridCell.TupleElement;
                }
            }

            return tupleElement;
        }

        #endregion

    }
}
