/*
 * Offers an expand-to-level choice for a hierarchy in the query view. UpdateVisibleState fills
 * Values with one entry per reachable level, tagged with that level's offset. ExecuteCommand reads
 * the tag of the chosen entry, Values[Index], to expand either the selected node or the
 * characteristic's initial drill level. Before expanding, ExecuteCommand captures query view state
 * into the single undo field, or for a synchronization master into a list covering the master and
 * its dependents. Undo and Redo replay whichever was filled, preferring the list, and
 * UpdateVisibleState must run before execution so the tags fit the current selection.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.@base.application.@base;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class CrCommandValueListHierExpandToLevel : CoCommandValueListBase
    {
        /// <summary>
        /// Excluded from serialization, so a deserialized copy holds no snapshot until
        /// ExecuteCommand runs again; it is filled only when the characteristic has no
        /// synchronization relationship.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        /// <summary>
        /// Filled for a synchronization master, first with the master's query view and then one
        /// entry per dependent in that order; when non-empty it takes precedence over the single
        /// field in Undo and Redo.
        /// </summary>
        [NonSerialized]
        private List<CrUndoQueryViewStateChange> mUndoQueryViewStateChangeList;

        /// <summary>
        /// Caps the level number iterated in UpdateVisibleState, not the number of entries: a node
        /// at level 998 in a hierarchy whose maximum level is 1005 gets entries for levels 999 and
        /// 1000 only.
        /// </summary>
        private int MAX_NR_IN_CONTEXT_MENU = 1000;

        #region Override
        /// <summary>
        /// Init the command
        /// </summary>
        protected override void Init()
        {
            // Passes -1 as the icon id and the localized header as text to the overload below.
            string lText = CoLanguageOptions.GetLocalizedText("cmd.CrExpandToLevelHeader", "Expand To Level");
            this.Init("dramevel.ip.bi.pioneer.core.command.expandToHierLevel",
                -1, lText);
        }

        /// <summary>
        /// Init the command
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Id of the icon</param>
        /// <param name="iText">Text for the command (e.g. button label)</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            this.Visible = true;
            this.IsUndoable = true;
            this.IsChanging = true;
            this.IsContextDependent = true;
            this.IsSyncComments = true;

            this.IsTransferringPlanValues = true;

            // The entries themselves are filled per selection in UpdateVisibleState, which clears
            // Values before adding to it.
            this.CreateValueList();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public CrCommandValueListHierExpandToLevel(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public CrCommandValueListHierExpandToLevel(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Executes the command 
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            bool executed = false;
            // Index is the entry the user picked; its Tag holds the level offset set in
            // UpdateVisibleState, e.g. 2 for two levels below the current node.
            CoCommandValue commandValue = this.Values[Index];

            ICoModel model = CommandContext.FirstView.ModelObject;
            // Attribute members and attributes are rejected up front; in that case, or with no
            // model, the method returns false without capturing undo state.
            if (model != null && CrTypes.Instance.TryGetCrQvAttributeMember(model) == null && CrTypes.Instance.TryGetCrQvAttribute(model) == null)
            {
                var lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(model);
                var lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(model);
                // Characteristics on the free axis are skipped, so nothing is expanded and false
                // is returned.
                if (lCharacteristic != null && lCharacteristic.CrQvAxis.Axis != IQvAxis.FREE)
                {
                    IHierarchy lHierarchy = null;
                    int lIndex = (int)commandValue.Tag;

                    // When the active hierarchy hides its root levels (offset setting "R"), the
                    // offset from the menu is recalculated by CalculateIndexInCaseOfHiddenLevels
                    // before it is used.
                    if (CrHierarchyHelper.GetActiveHierarchyFromCharacteristic(lCharacteristic.Characteristic, out lHierarchy)
                        && lHierarchy != null
                        && CrHierarchyHelper.GetHierarchyLevelHideAutoOffset(lHierarchy).Equals("R"))   //Hide roots
                    {
                        lIndex = CrHierarchyHelper.CalculateIndexInCaseOfHiddenLevels(lHierarchy, lIndex);
                    }

                    // State is captured before any expansion, so Undo returns to the view as it
                    // was before it. Without a synchronization relationship only the
                    // characteristic's own query view is needed, looked up by its reference key.
                    if (!lCharacteristic.HasASyncRelationship)
                    {
                        mUndoQueryViewStateChange =
                            CrUndoQueryViewStateChange.CreateFromReferenceKey(lCharacteristic.CrQvAxis.CrQueryView
                                .RefKey);
                        mUndoQueryViewStateChange.CaptureState();
                    }
                    else if (lCharacteristic.IsDimensionSynchronizationMaster)
                    {
                        // A synchronization master also changes its dependents, so one snapshot
                        // per affected query view is captured, master first.
                        mUndoQueryViewStateChangeList = new List<CrUndoQueryViewStateChange>();
                        AddCapturedStateToUndoList(lCharacteristic.CrQvAxis.CrQueryView.RefKey);
                        foreach (var lSyncDependent in lCharacteristic.DimensionSynchronizationDependents)
                        {
                            AddCapturedStateToUndoList(lSyncDependent.CrQvAxis.CrQueryView.RefKey);
                        }
                    }

                    // tuple element
                    IRsAxisTupleElement lTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(model);
                    // A tuple element means a result-set member is selected; otherwise the
                    // characteristic header is.
                    if (lTupleElement != null)
                    {
                        // member of joint hierarchy or unbalanced hierarchy
                        if (lTupleElement.getCharacteristicMember().getType().isNode())
                        {
                            // executed is overwritten by each dependent's result, so the return
                            // value comes from the last dependent that had a matching tuple, or
                            // from the master if none did.
                            executed = CrHierarchyHelper.ExpandNodeToLevel(lTupleElement, lIndex);
                            if (lCharacteristic.IsDimensionSynchronizationMaster)
                            {
                                foreach (var lDependant in lCharacteristic.DimensionSynchronizationDependents)
                                {
                                    IRsAxisTupleElement lDependantTupleElement = CrHierarchyHelper.RetrieveDependantTuple(lDependant.Characteristic, lTupleElement);
                                    // Dependents without a tuple matching the master's element are
                                    // skipped.
                                    if (lDependantTupleElement != null)
                                    {
                                        executed = CrHierarchyHelper.ExpandNodeToLevel(lDependantTupleElement, lIndex);
                                    }
                                }
                            }
                        }
                    }
                    // characteristic header
                    else if (lCharacteristic.Characteristic.isHierarchyAssigned())
                    {
                        // For the header, the same offset is applied as the initial drill level;
                        // again the last dependent's result wins.
                        executed = CrHierarchyHelper.SyncInitialDrillLevel(lCharacteristic, lIndex);
                        if (lCharacteristic.IsDimensionSynchronizationMaster)
                        {
                            foreach (var lDependant in lCharacteristic.DimensionSynchronizationDependents)
                            {
                                executed = CrHierarchyHelper.SyncInitialDrillLevel(lDependant, lIndex);
                            }
                        }
                    }

                    // The undo text uses the entry's display text, e.g. the level name, not the
                    // numeric offset.
                    this.TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ExpandNodeToLevel0",
                        "Expand Node to Level {0}",
                        commandValue.Text);
                }
            }

            return executed;
        }

        public override bool Undo()
        {
            // The list is used when a synchronization master filled it; steps are undone in
            // capture order, and the first failure returns false while steps already undone stay
            // undone.
            if (mUndoQueryViewStateChangeList != null &&
                mUndoQueryViewStateChangeList.Count > 0)
            {
                foreach (var undo in mUndoQueryViewStateChangeList)
                {
                    if (!undo.Undo())
                    {
                        return false;
                    }
                }
                return true;
            }
            // Otherwise falls back to the single snapshot captured in the non-synchronized case.
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            if (mUndoQueryViewStateChangeList != null &&
                mUndoQueryViewStateChangeList.Count > 0)
            {
                // Redo replays in the same master-first order and stops at the first failure.
                foreach (var redo in mUndoQueryViewStateChangeList)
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
        /// Exposes only the single snapshot; the list filled for synchronization masters cannot be
        /// reached through it.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Creates and immediately captures a snapshot for the query view with the given reference
        /// key, so it records the state before the expansion that follows;
        /// mUndoQueryViewStateChangeList must already exist.
        /// </summary>
        private void AddCapturedStateToUndoList(string iRefKey)
        {
            CrUndoQueryViewStateChange undoStep = CrUndoQueryViewStateChange.CreateFromReferenceKey(iRefKey);
            undoStep.CaptureState();
            mUndoQueryViewStateChangeList.Add(undoStep);
        }


        /// <summary>
        /// Update the visible state
        /// </summary>
        /// <param name="iCommandContext"></param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // enabled and vicm start false, so without a characteristic in the selection the
            // command ends hidden and disabled; ctn switches to the node wording only in the node
            // case.
            bool enabled = false;
            bool vicm = false;
            string ctn = CoLanguageOptions.GetLocalizedText("cmd.CrExpandToLevelHeader", "Expand To Level");

            // New-line cells are excluded; in that case Values is not cleared and keeps its
            // previous entries, though the command is hidden.
            if (iCommandContext?.FirstView?.ModelObject != null
                && !CrUtils.IsNewLineCell(iCommandContext))
            {
                ICoModel model = iCommandContext.FirstView.ModelObject;
                var lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(model);
                var lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(model);
                if (lCharacteristic != null)
                {
                    // Values is rebuilt from scratch for every selection that has a
                    // characteristic.
                    Values.Clear();
                    int highestLevel = -1;
                    // A synchronization dependent gets no entries; the else branch below shows it
                    // in the context menu but disabled.
                    if (!lCharacteristic.IsDimensionSynchronizationDependent)
                    {
                        // tuple element
                        IRsAxisTupleElement lTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(model);
                        if (lTupleElement?.getCharacteristicMember() != null)
                        {
                            // member of joint hierarchy or unbalanced hierarchy
                            if (lTupleElement.getCharacteristicMember().getType().isNode()
                                && !lCharacteristic.CrQvAxis.HasBreakHierarchy()
                                && !lCharacteristic.Characteristic.getAxis().isHierarchyActive())
                            {
                                ctn = CoLanguageOptions.GetLocalizedText("cmd.ExpandNodeToLevel", "Expand Node to Level");
                                var node = (INode) lTupleElement.getCharacteristicMember();
                                int current_level = node.getLevel().getLevelNumber();
                                highestLevel = node.getHierarchy().getMaximumLevel().getLevelNumber();

                                // Lists each level below the node: a node at level 2 in a
                                // hierarchy whose maximum level is 5 gives levels 3, 4 and 5 with
                                // tags 1, 2 and 3, the offsets ExecuteCommand passes to
                                // ExpandNodeToLevel.
                                for (int iValue = current_level + 1; iValue <= highestLevel && iValue <= MAX_NR_IN_CONTEXT_MENU; ++iValue)
                                {
                                    enabled = true;
                                    vicm = true;
                                    ILevel level = (ILevel) node.getHierarchy().getLevels().get(iValue);
                                    string text = level.getLevelText();
                                    int levelIndex = iValue - current_level;
                                    // Levels without text fall back to their level number.
                                    if (string.IsNullOrEmpty(text))
                                    {
                                        text = iValue.ToString();
                                    }
                                    // Each entry carries its level's own visibility.
                                    bool lVisible = level.isVisible();

                                    Values.Add(new CoCommandValue(text, levelIndex, lVisible));
                                }
                            }
                        }
                        // characteristic header
                        else if (lCharacteristic.Characteristic.isHierarchyAssigned() && lCharacteristic.Characteristic.getHierarchy().isActive())
                        {
                            var hierarchy = lCharacteristic.Characteristic.getHierarchy();
                            hierarchy.getInitialDrillLevel();
                            highestLevel = hierarchy.getMaximumLevel().getLevelNumber();

                            // getMinimumLevel is timed only while verbose logging is on, and only
                            // a measured time above 5 is written to the log.
                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                CoTicker.StartTime("IHierarchy.getMinimumLevel");
                            }
                            int lowestLevel = hierarchy.getMinimumLevel().getLevelNumber();
                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                double timeMinimumLevel = CoTicker.EndTime("IHierarchy.getMinimumLevel");
                                if (timeMinimumLevel > 5)
                                {
                                    CoLogger.Write(timeMinimumLevel + ": IHierarchy.getMinimumLevel() for hierarchy \"" +
                                        hierarchy.getName() + "\", dimension \"" + lCharacteristic.GetName() + "\"", CoLogger.Severity.Verbose);
                                }
                            }

                            // startLevel keeps the minimum so each tag is the offset from it:
                            // minimum 1 and maximum 3 give tags 0, 1 and 2.
                            int startLevel = lowestLevel;
                            
                            for (; lowestLevel <= highestLevel && lowestLevel <= MAX_NR_IN_CONTEXT_MENU; ++lowestLevel)
                            {
                                enabled = true;
                                vicm = true;
                                var level = (ILevel) hierarchy.getLevels().get(lowestLevel);
                                string text = level.getLevelText();
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = lowestLevel.ToString();
                                }
                                bool lVisible = level.isVisible();

                                var levelValue = lowestLevel.ToString();
                                // The loop starts at startLevel, so the offset cannot go below
                                // zero; Math.Max only guards that.
                                int relativeIndex = Math.Max(0, lowestLevel - startLevel);
                                // Unlike the node case, the entry also carries the absolute level
                                // number as a string, and -1 is passed as the last argument.
                                Values.Add(new CoCommandValue(levelValue, text, relativeIndex, lVisible, -1));
                            }
                        }
                    }
                    else
                    {
                        enabled = false;
                        vicm = true;
                    }
                }
            }

            // The values-changed event is raised on every call, even when no entry was added.
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));

            this.Enabled = enabled;
            this.VisibleInContextMenu = vicm;

            // Visible mirrors the context-menu flag, so a dependent characteristic stays visible
            // but disabled.
            this.Visible = vicm;
            this.Text = ctn;
        }

        #endregion
    }
}
