/*
 * Collapses the expanded hierarchy node under the selected grid cell. It reuses the expand command
 * it derives from for undo capture, tuple lookup and Undo/Redo. ExecuteCommand resolves the cell
 * and snapshots query view state before toggling. That is one snapshot when the characteristic has
 * no sync relationship, or a list holding a synchronization master's view followed by each
 * dependent's view. It then switches the cell's tuple to collapsed and, for a master where a
 * hierarchy applies, the matching tuple in every dependent. UpdateVisibleState offers the command
 * only on expanded cells and shows it disabled on sync dependents.
 */
using System;
using System.Collections.Generic;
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
    /// Inherits the undo fields, Undo, Redo, AddCapturedStateToUndoList and GetGridCellTupleElement
    /// from the expand command; only the drill direction, the gating and the texts differ.
    /// </summary>
    [Serializable()]
    public class CrCommandCollapseHierNode : CrCommandExpandHierNode
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public CrCommandCollapseHierNode(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {

        }


        #region ## === [public methods] === ##


        #region ## ===  [command & menu text setting]  === ##

        /// <summary>
        /// Fetches the localized caption with "Collapse" as fallback and registers it under this
        /// command's id with icon id -1.
        /// </summary>
        protected override void Init()
        {
            string cmdText = CoLanguageOptions.GetLocalizedText("cmd.CrCommandCollapseHierNode", "Collapse");
            Init("dramevel.ip.bi.pioneer.core.command.collapseHierNode", -1, cmdText);
        }


        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            // base.Init is the expand command's overload, so IsInvalidatingNewLinesContent is set
            // to false there as well; the flags below repeat the rest of that overload.
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        #endregion

        public override string UndoRedoDisplayText
        {
            get
            {
                // The {0} placeholder is filled from TextUndoRedo, which ExecuteCommand sets to
                // the collapsed cell's text.
                return CoLanguageOptions.GetLocalizedText("cmd.CollapseHierNodeUndo", "Collapse Hierarchy Node {0}", TextUndoRedo);
            }
        }

        /// <summary>
        /// Returns true without changing anything when there is no context, no tuple-element cell,
        /// or the cell is not expanded, so a no-op counts as success.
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

                    // The tuple is fetched before the drill check; when the result set is out of
                    // sync this rebuilds the grid matrix and reads the cell again.
                    IRsAxisTupleElement tupleElement = GetGridCellTupleElement(iGridCell);

                    if (iGridCell.DrillState != null && iGridCell.DrillState.isTypeOf(CrGenericDrillState.EXPANDED) && tmpChar != null)
                    {
                        if (!tmpChar.HasASyncRelationship)
                        {
                            // The snapshot has to be taken before the toggle so that Undo brings
                            // back the expanded layout.
                            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(tmpChar.CrQvAxis.CrQueryView.RefKey);
                            mUndoQueryViewStateChange.CaptureState();
                        }
                        else if (tmpChar.IsDimensionSynchronizationMaster)
                        {
                            // A new list per execution, master view first and then each dependent
                            // in enumeration order; Undo and Redo walk it in that same order.
                            mUndoQueryViewStateChangeList = new List<CrUndoQueryViewStateChange>();
                            AddCapturedStateToUndoList(tmpChar.CrQvAxis.CrQueryView.RefKey);
                            foreach (CrQvCharacteristic syncChar in tmpChar.DimensionSynchronizationDependents)
                            {
                                AddCapturedStateToUndoList(syncChar.CrQvAxis.CrQueryView.RefKey);
                            }
                        }

                        // Unlike the expand command, the toggle on the cell itself is not gated on
                        // an assigned hierarchy.
                        result = CrHierarchyHelper.ToggleDrillState(tupleElement, false);

                        // Dependents are collapsed only when the member is a node of an assigned
                        // hierarchy, or when the characteristic sits on the rows axis and that
                        // axis has an active hierarchy.
                        bool isHierarchyAssigned = iGridCell.Characteristic.isHierarchyAssigned() && iGridCell.CharacteristicMember is INode;
                        bool hasHierarchyAffectingProperties = false;

                        IQvAxis iChararacteristicAxis = iGridCell.Characteristic.getAxis();
                        if (iChararacteristicAxis != null && iChararacteristicAxis.getAxisName() == bicsConstants.Axis.ROWS)
                        {
                            hasHierarchyAffectingProperties = iChararacteristicAxis.isHierarchyActive();
                        }

                        if (result && (isHierarchyAssigned || hasHierarchyAffectingProperties) && tmpChar.IsDimensionSynchronizationMaster) //synced dependends
                        {
                            foreach (CrQvCharacteristic dependentQvChar in tmpChar.DimensionSynchronizationDependents)
                            {
                                // Looks up the dependent characteristic's tuple that corresponds
                                // to the master tuple; dependents without a match are skipped.
                                IRsAxisTupleElement dependentTupleElement = CrHierarchyHelper.RetrieveDependantTuple(dependentQvChar.Characteristic, tupleElement);

                                if (dependentTupleElement != null)
                                {
                                    // Each found dependent overwrites result, so the last one
                                    // decides: master true, first dependent true, second false
                                    // returns false.
                                    result = CrHierarchyHelper.ToggleDrillState(dependentTupleElement, false);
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
        /// Update the button status.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Starts hidden and disabled; only an expanded cell makes the command visible and
            // enabled.
            bool enabled = false;
            bool visible = false;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                ICrTupleElementCell iGridCell = CrTypes.Instance.TryGetTupleElementCell(iCommandContext.FirstView.ModelObject);

                if (iGridCell != null)
                {
                    if (iGridCell.DrillState != null && iGridCell.DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                    {
                        visible = true;
                        enabled = true;
                    }

                    // This check lies outside the drill-state test, so a sync dependent's cell
                    // shows the command disabled even when it is collapsed.
                    CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);

                    // Dependent dimensions are not allowed to be toggled.
                    if (qvChar != null && qvChar.IsDimensionSynchronizationDependent)
                    {
                        visible = true;
                        enabled = false;
                    }
                }
            }

            VisibleInContextMenu = visible;
            Visible = visible;
            Enabled = enabled;
        }


        #endregion



        #region ## === [protected methods] === ##

        /// <summary>
        /// Delegates through the expand command to CoCommandBase.Clone and casts the result to this
        /// type.
        /// </summary>
        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return (CrCommandCollapseHierNode)base.Clone(iCommandContext);
        }
        #endregion
    }
}
