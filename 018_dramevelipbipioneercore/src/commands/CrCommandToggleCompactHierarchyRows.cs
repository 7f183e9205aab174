/*
 * Toggles compact hierarchy display on a query view's rows axis. It works either on one grid or
 * across a collaboration group, where a master grid's rows layout is mirrored to dependent query
 * views. ExecuteCommand takes the query view of the single selected view and lets
 * FillAxisSharingElements decide whether a master and dependents apply. In a group it flips the
 * master and syncs the dependents that differ; otherwise it flips the hierarchy state of that one
 * axis. Undo and Redo restore the master snapshot, then copy the master's restored state onto
 * every dependent.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandToggleCompactHierarchyRows : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Snapshot of the master's query view state, or outside a group of the target axis's query
        /// view. It is not taken when the command runs on the axis-sharing path.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        [NonSerialized]
        private CrQueryView mMasterQueryView;

        /// <summary>
        /// Created empty in Init. As a NonSerialized field it is null after deserialization, and
        /// Undo and Redo test it for null before reading Count.
        /// </summary>
        [NonSerialized]
        private List<CrQueryView> _dependentsList;

        /// <summary>
        /// Backs TriggeredByAxisSharing. It is true when a grid container sync drives the command
        /// and false for a manual toggle.
        /// </summary>
        [NonSerialized]
        private Boolean _isInGridContainer;

        public CrCommandToggleCompactHierarchyRows(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        protected override void Init()
        {
            /* MSR2726 */
            String name = CoLanguageOptions.GetLocalizedText("cmd.ToggleCompactRows", "Compact Display on Rows");
            Init("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyRows", -1, name);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            //MSP1855886 - To support transfer of plan values from one model to another
            //Setting isTransferringPlanValues to true is important that any command affecting model items and 
            //queryview/dataprovider layout are transferred across the source and destination models. 
            IsTransferringPlanValues = true;
            _dependentsList = new List<CrQueryView>();
        }

        /// <summary>
        /// Returns the master queryView of the collaboration group, null otherwise
        /// </summary>
        public CrQueryView MasterQueryView
        {
            get
            {
                return mMasterQueryView;
            }
            set
            {
                mMasterQueryView = value;
            }
        }

        /// <summary>
        /// Returns the Dependents QueryView List of the collaboration group, null otherwise
        /// </summary>
        public List<CrQueryView> DependentsList
        {
            get
            {
                return _dependentsList;
            }
            set
            {
                _dependentsList = value;
            }
        }

        /// <summary>
        /// Returns a boolean telling if the command is triggered
        /// by a grid container collaboration or double click.
        /// </summary>
        public Boolean
            TriggeredByAxisSharing
        {
            get
            {
                return _isInGridContainer;
            }
            set
            {
                _isInGridContainer = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = true;
            // Null unless there are fewer than two views, a model object is present and its data
            // provider is ready. When it is null nothing changes and the command still returns
            // true.
            CrQueryView crQv = GetCrQv(CommandContext);

            if (crQv != null)
            {
                // The rows axis, unless a subclass overrides GetAxis.
                CrQvAxis axis = GetAxis(crQv);

                // FillAxisSharingElements runs before the axis check and may set mMasterQueryView
                // and replace _dependentsList. In the group path, compactDisplayStatus is the
                // target state. On a manual toggle it is the master's current state negated, so a
                // master with compact display on yields false. On axis sharing it is the master's
                // current state, which the dependents then copy.
                if (FillAxisSharingElements(crQv) && axis.Enum == CrQvAxis.AxisEnum.ROWS)
                {
                    {
                        // get current state
                        bool compactDisplayStatus =
                            _isInGridContainer
                                ? mMasterQueryView.IsCompactDisplayActiveInRows()
                                : !mMasterQueryView.IsCompactDisplayActiveInRows();

                        // but change undo/redo only for the grid is menu was clicked
                        if (!_isInGridContainer && mMasterQueryView != null)
                        {
                            // The undo label names the state being switched to: turning compact
                            // display on appends On, and turning it off appends Off.
                            if (compactDisplayStatus)
                            {
                                TextUndoRedo = Text + ": " +
                                                CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
                            }
                            else
                            {
                                TextUndoRedo = Text + ": " +
                                               CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
                            }

                            // The snapshot is taken from the master before it changes. Dependents
                            // are not captured; Undo and Redo resync them from the master instead.
                            mUndoQueryViewStateChange =
                                CrUndoQueryViewStateChange.CreateFromReferenceKey(mMasterQueryView.RefKey);
                            mUndoQueryViewStateChange.CaptureState();
                            // The master is given drill level 1. SetCompactDisplay decides whether
                            // that level takes effect.
                            SetCompactDisplay(mMasterQueryView, compactDisplayStatus, 1);
                        }
                        
                        if (_dependentsList != null && _dependentsList.Count > 0)
                        {
                            foreach (CrQueryView queryView in _dependentsList)
                            {
                                // Only dependents whose state differs from the target are touched,
                                // so dependents that already match keep their own drill level.
                                if (queryView != null &&
                                    compactDisplayStatus != queryView.IsCompactDisplayActiveInRows())
                                {
                                    // This is read after the master was updated, so dependents
                                    // receive the master's current drill level. For example, a
                                    // master just raised from 0 to 1 passes 1.
                                    int drillLevel = mMasterQueryView.QueryView.getRowsAxis().getHierarchyDrillLevel();
                                    SetCompactDisplay(queryView, compactDisplayStatus, drillLevel);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //Normal behavior
                    CrQvAxis targetAxis = GetAxis(crQv);
                    // Outside a group, the snapshot covers the query view that owns the target
                    // axis and is taken before the hierarchy flag flips.
                    mUndoQueryViewStateChange =
                        CrUndoQueryViewStateChange.CreateFromReferenceKey(targetAxis.CrQueryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();
                    if (targetAxis.Axis.isHierarchyActive())
                    {
                        // Turning the hierarchy off labels the undo entry Off; turning it on
                        // labels it On.
                        TextUndoRedo = Text + ": " +
                                       CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
                        targetAxis.Axis.setHierarchyState(false);
                    }
                    else
                    {
                        TextUndoRedo = Text + ": " +
                                       CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
                        targetAxis.Axis.setHierarchyState(true);

                        // A newly activated hierarchy at drill level 0 is raised to level 1, but
                        // only when the axis has characteristics. An empty axis keeps level 0.
                        if (targetAxis.Axis.getHierarchyDrillLevel() == 0 &&
                            targetAxis.Axis.countCharacteristics() > 0)
                        {
                            targetAxis.Axis.setHierarchyDrillLevel(1);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// this method sets up the lists  for Collaboration
        /// </summary>
        /// <param name="iQueryView"></param>
        /// <returns></returns>
        private Boolean
            FillAxisSharingElements(CrQueryView iQueryView)
        {
            // On the axis-sharing path the caller must already have set the master and a non-empty
            // dependents list, and this method only checks them.
            if (_isInGridContainer)
            {
                // Grid Container Model - View Sync is triggering
                if (mMasterQueryView != null &&
                    _dependentsList != null && _dependentsList.Count > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // Manual Toggle on Dependent Grid
                CrModelItemGrid itemDependent = CrTypes.Instance.TryGetModelItemGrid(CommandContext.FirstView.ModelObject);
                // FirstView.ModelObject is non-null here because GetCrQv returns a query view only
                // under that condition. A grid found directly from the selection ends the search:
                // a master grid starts a group, and any other grid returns false.
                if (itemDependent != null)
                {
                    if (itemDependent.IsMaster)
                    {
                        mMasterQueryView = iQueryView;
                        FillDependantsList(itemDependent);
                        // Returns true even when FillDependantsList finds no dependents, so a
                        // master without dependents still takes the group path.
                        return true;
                    }
                    else
                        return false;
                }

                // Manual Toggle on Master Grid
                ICrDataProvider dataProvider = iQueryView.DataProvider;
                if (dataProvider != null)
                {
                    // Otherwise the data provider's items are scanned for a master grid bound to
                    // this same query view, matched by reference key, and the first match wins.
                    foreach (var item in dataProvider.ItemList)
                    {
                        CrModelItemGrid itemGrid = item as CrModelItemGrid;
                        if (itemGrid != null &&
                            itemGrid.IsMaster &&
                            itemGrid.DataProvider.CrQueryView.RefKey == iQueryView.RefKey)
                        {
                            mMasterQueryView = iQueryView;
                            FillDependantsList(itemGrid);
                            return true;
                        }
                    }
                }
                // No master grid was found, so ExecuteCommand falls back to toggling the single
                // axis.
                return false;
            }
        }

        /// <summary>
        /// Sets the compact display state of the rows axis
        /// </summary>
        /// <param name="iQueryView"></param>
        /// <param name="iCompactDisplayStatus"></param>
        /// <param name="iDrillLevel"></param>
        private void
            SetCompactDisplay(CrQueryView iQueryView, Boolean iCompactDisplayStatus, int iDrillLevel)
        {
            // Turning compact display off only clears the hierarchy state and leaves the drill
            // level as it is.
            CrQvAxis targetAxis = GetAxis(iQueryView);
            targetAxis.Axis.setHierarchyState(iCompactDisplayStatus);

            // The drill level is raised only from 0 and only when turning compact display on. For
            // example, a dependent at level 2 keeps level 2 even if iDrillLevel is 1.
            if (iCompactDisplayStatus &&
                targetAxis.Axis.getHierarchyDrillLevel() == 0 &&
                targetAxis.Axis.countCharacteristics() > 0)
            {
                targetAxis.Axis.setHierarchyDrillLevel(iDrillLevel);
            }
        }

        /// <summary>
        /// for Toggle Compact Display responses, have to use rows always
        /// </summary>
        /// <param name="iCrQv"></param>
        /// <returns></returns>
        protected virtual CrQvAxis
            GetAxis(CrQueryView iCrQv)
        {
            return iCrQv.GetAxis(CrQvAxis.AxisEnum.ROWS);
        }

        /// <summary>
        /// Handle Undo of separete grids or the collaboration group
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
            // A non-empty dependents list marks a group run. If no snapshot exists, as on the
            // axis-sharing path, the restore step is skipped and the dependents are still
            // resynced.
            if (_dependentsList != null && _dependentsList.Count > 0)
            {
                //  Undo this queryview (Restores the state, mandatory!)
                if (mUndoQueryViewStateChange != null && mUndoQueryViewStateChange.Undo() == false)
                {
                    return false;
                }

                // Undo the Sync Dependents as well 
                bool toggleOnOff = mMasterQueryView.IsCompactDisplayActiveInRows();
                // State and drill level are read after the master is restored. Every dependent is
                // set from them, not only those that differed during execution.
                int drillLevel = mMasterQueryView.QueryView.getRowsAxis().getHierarchyDrillLevel();
                foreach (CrQueryView queryView in _dependentsList)
                {
                    SetCompactDisplay(queryView, toggleOnOff, drillLevel);
                }

                return true;
            }
            else
                return mUndoQueryViewStateChange.Undo();

        }

        /// <summary>
        /// Handle Redo of separate grids or collaboration group
        /// </summary>
        /// <returns></returns>
        public override bool Redo()
        {
            // Mirrors Undo: the master snapshot is reapplied first, then the master's state is
            // pushed onto all dependents.
            if (_dependentsList != null && _dependentsList.Count > 0)
            {
                //  Redo this queryview (Restores the state, mandatory!)
                if (mUndoQueryViewStateChange != null && mUndoQueryViewStateChange.Redo() == false)
                {
                    return false;
                }

                // Redo the Sync Dependents as well 
                bool toggleOnOff = mMasterQueryView.IsCompactDisplayActiveInRows();
                foreach (CrQueryView queryView in _dependentsList)
                {
                    // Read inside the loop, but SetCompactDisplay changes only the dependents, so
                    // each iteration sees the same master drill level.
                    int drillLevel = mMasterQueryView.QueryView.getRowsAxis().getHierarchyDrillLevel();
                    SetCompactDisplay(queryView, toggleOnOff, drillLevel);
                }

                return true;
            }
            else
                return mUndoQueryViewStateChange.Redo();
        }

        /// <summary>
        /// Fills the DependentQueryViewList and sets the MasterQueryViewId if found.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Boolean
            FillDependantsList(CrModelItemGrid grid)
        {
            bool rc = false;
            // Both callers assign mMasterQueryView just before calling, so the list is replaced by
            // the grid's dependent query views. The result is true when at least one exists.
            if (mMasterQueryView != null)
            {
                // Find out which are my dependent queryviews
                _dependentsList = grid.RetrieveDependentQueryViews();
            }

            if (_dependentsList.Count > 0)
            {
                rc = true;
            }
            return rc;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool visible = false;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrModelItemGrid grid = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
                if (grid != null)
                {
                    if (grid.IsDependent)
                    {
                        visible = true;
                    }
                }
            }
            // A dependent grid passes false, which leaves the command disabled there; any other
            // grid passes true.
            UpdateVisibleStateInternal(iCommandContext, !visible);
        }

        protected void UpdateVisibleStateInternal(CoCommandContext iCommandContext, Boolean iSetVisible)
        {
            bool enabled = false;
            int iconID = -1;
            bool toggleState = false;
            // Enabling requires the flag, a ready query view from a single view, a data provider
            // whose data is not yet cleaned, and a rows axis that supports hierarchies. If any of
            // these is missing, the command stays disabled with icon id -1 and the toggle off.
            if (iSetVisible)
            {
                CrQueryView crQv = GetCrQv(iCommandContext);
                if (crQv != null)
                {
                    // don't show the hierarchy commands for crosstabs with ready loaded data
                    // e.g. iPad Drilldown
                    if (crQv.DataProvider?.Cleaned.BoolValue == false)
                    {
                        CrQvAxis axis = GetAxis(crQv);
                        if (axis != null)
                        {
                            IQvAxis iAxis = axis.Axis;
                            if (iAxis != null && iAxis.supportsHierarchy())
                            {
                                enabled = true;
                                // An active hierarchy sets the toggle on and uses icon id 100.
                                if (iAxis.isHierarchyActive())
                                {
                                    iconID = 100;
                                    toggleState = true;
                                }
                            }
                        }
                    }
                }
            }
            Enabled = enabled;
            IconId = iconID;
            ToggleState = toggleState;
        }

        public CrQueryView
            GetCrQv(CoCommandContext iCommandContext)
        {
            CrQueryView crQv = null;
            // Requires fewer than two views, so a multi-selection yields null and disables the
            // command.
            if (iCommandContext != null && iCommandContext.FirstView != null &&
                iCommandContext.Views.Count < 2 && iCommandContext.FirstView.ModelObject != null)
            {
                crQv = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);

                // A query view whose data provider is not ready is treated as absent.
                if (crQv != null && !crQv.DataProvider.IsQueryViewReady())
                {
                    crQv = null;
                }
            }
            return crQv;
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return (base.Clone(iCommandContext) as CrCommandToggleCompactHierarchyRows);
        }

    }
}
