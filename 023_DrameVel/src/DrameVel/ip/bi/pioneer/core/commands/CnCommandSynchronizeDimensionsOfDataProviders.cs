/*
 * Makes the characteristics of several dependent data providers follow those on one axis of a
 * master data provider, and can lock them. The caller sets MasterDataProvider,
 * DependentDataProviders and Axis (and optionally LockCharacteristics) before UpdateVisibleState
 * or ExecuteCommand. Without them, the command stays hidden and execution returns false.
 * ExecuteCommand collects the master's axis characteristics. For each dependent provider, it
 * captures that provider's sync state in a helper and attaches each matching characteristic to its
 * master counterpart. It then detaches master characteristics that are themselves dependents. Undo
 * and Redo replay all captured helpers.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.DimensionSynchronization;
using dramevel.ip.bi.pioneer.core.utils;


namespace dramevel.ip.bi.pioneer.core.commands


{

    [Serializable]
    public class CnCommandSynchronizeDimensionsOfDataProviders : CoCommandBase
    {
        /// <summary>
        /// Holds one helper per dependent provider, filled by ExecuteCommand in provider order.
        /// </summary>
        [NonSerialized]
        List<CrDimensionSyncStateUndoRedoHelper> _undoRedoHelpers;

        [NonSerialized]
        ICrDataProvider _masterDataProvider;
        [NonSerialized]
        List<ICrDataProvider> _dependentDataProviders;
        /// <summary>
        /// Unlike the provider references, the axis and the lock flag are not marked NonSerialized,
        /// so they are serialized with the command.
        /// </summary>
        CrQvAxis.AxisEnum? _axis = null;
        Boolean _lockCharacteristics = false;

        /// <summary>
        /// Data provider which is the source for the characteristics for dimension synchronization
        /// </summary>
        public ICrDataProvider MasterDataProvider
        {
            get { return _masterDataProvider; }
            set { _masterDataProvider = value; }
        }

        /// <summary>
        /// Data providers which are the target for dimension synchronization
        /// </summary>
        public List<ICrDataProvider> DependentDataProviders
        {
            get { return _dependentDataProviders; }
            set { _dependentDataProviders = value; }
        }

        /// <summary>
        /// The axis for which the synchronization is done
        /// </summary>
        public CrQvAxis.AxisEnum? Axis
        {
            get { return _axis; }
            set { _axis = value; }
        }

        /// <summary>
        /// Flag which indicated whether the synchronized dimensions of the dependent data provider shall 
        /// be locked or not
        /// </summary>
        public Boolean LockCharacteristics
        {
            get { return _lockCharacteristics; }
            set { _lockCharacteristics = value; }
        }

        protected override void Init()
        {
            // The label is a fixed text and is not localized.
            const string t = "Sync Dimension";
            Init("dramevel.ip.bi.pioneer.core.command.syncDimensionsOfDataProviders", -1, t);
        }

        /// <summary>
        /// Standardinitialsierung für Command-Objekte
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            ForceUpdateCommandState = true;
            IsContextDependent = true;
        }

        public CnCommandSynchronizeDimensionsOfDataProviders(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        public CnCommandSynchronizeDimensionsOfDataProviders(CoCommandBase iCommand) : base(iCommand) { }

        protected override Boolean ExecuteCommand()
        {
            // When a precondition fails, the method returns false and leaves the helpers of any
            // earlier run in place.
            if (null == this.MasterDataProvider || null == this.MasterDataProvider.CrQueryView ||
                null == this.DependentDataProviders || this.DependentDataProviders.Count < 1 ||
                !this.Axis.HasValue)
            {
                return false;
            }

            // A fresh list replaces earlier helpers, so a later Undo covers only this run.
            _undoRedoHelpers = new List<CrDimensionSyncStateUndoRedoHelper>();
            var dimensionSynchronizationHelper = new CrDimensionSyncHelper();
            var characteristics = this.MasterDataProvider.CrQueryView.GetAxis(this.Axis.Value).Axis.getCharacteristicsExt().iterator();

            List<CrQvCharacteristic> axisCharacteristics = new List<CrQvCharacteristic>();
            while (characteristics.hasNext())
            {
                // Items that are not IQvCharacteristic are skipped by the as-cast.
                var characteristic = characteristics.next() as IQvCharacteristic;
                if (null != characteristic)
                {
                    // The wrapper is looked up by name; characteristics without a wrapper in the
                    // master view are left out of the sync.
                    CrQvCharacteristic crCharacteristic = this.MasterDataProvider.CrQueryView.GetCharacteristic(characteristic.getName());
                    if (null != crCharacteristic)
                        axisCharacteristics.Add(crCharacteristic);

                }
            }

            foreach (var dataProvider in this.DependentDataProviders)
            {
                // This provider's state is captured before any of its characteristics change, so
                // Undo can bring it back.
                CrDimensionSyncStateUndoRedoHelper undoRedoHelper = dataProvider.DimensionSynchronizationState.GetUndoRedoHelper();
                undoRedoHelper.CaptureUndoState();
                _undoRedoHelpers.Add(undoRedoHelper);

                foreach (var masterCharacteristic in axisCharacteristics)
                {
                    // A master characteristic with no match in this provider is skipped for it.
                    var dependentCharacteristic = dimensionSynchronizationHelper.GetMatchingCharacteristic(masterCharacteristic, dataProvider);
                    if (null != dependentCharacteristic)
                    {
                        // A dependent that already follows another master is moved to this one.
                        // One that already follows this same master is left as it is.
                        if (dependentCharacteristic.IsDimensionSynchronizationDependent)
                        {
                            if (ReferenceEquals(dependentCharacteristic.DimensionSynchronizationMaster, masterCharacteristic) == false)
                            {
                                dependentCharacteristic.CrDimensionSyncCharacteristic.Master.RemoveDependent(dependentCharacteristic);
                                masterCharacteristic.CrDimensionSyncCharacteristic.AddDependent(dependentCharacteristic);
                            }
                        }
                        else
                        {
                            masterCharacteristic.CrDimensionSyncCharacteristic.AddDependent(dependentCharacteristic);
                        }
                        // The lock is applied to every matched characteristic, including those
                        // that already followed this master.
                        if (this.LockCharacteristics)
                            dependentCharacteristic.CrDimensionSyncCharacteristic.IsLocked = true;
                    }
                }

                // Removes each master characteristic that is itself a dependent of another master
                // from that master. Because this loop sits inside the provider loop, it runs once
                // for each dependent provider.
                foreach (var masterCharacteristic in axisCharacteristics)
                {
                    if (masterCharacteristic.IsDimensionSynchronizationMaster && masterCharacteristic.IsDimensionSynchronizationDependent)
                    {
                        masterCharacteristic.CrDimensionSyncCharacteristic.Master.RemoveDependent(masterCharacteristic);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Visibility depends only on the properties set on the command, not on iCommandContext.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Boolean isOn = false;

            if ((null != this.MasterDataProvider) && (null != this.MasterDataProvider.CrQueryView) &&
                (null != this.DependentDataProviders) && (0 < this.DependentDataProviders.Count))
            {
                if (this.Axis.HasValue)
                {
                    isOn = true;
                }
            }
            Visible = isOn;
            Enabled = isOn;
            VisibleInContextMenu = isOn;

        }

        public override Boolean Undo()
        {
            // Returns false when no run has captured any state.
            if (null == _undoRedoHelpers || 0 == _undoRedoHelpers.Count)
            {
                return false;
            }
            // Helpers are undone in the order they were captured, not in reverse.
            foreach (var undoRedoHelper in _undoRedoHelpers)
            {
                undoRedoHelper.Undo();
            }
            return true;
        }

        public override Boolean Redo()
        {
            if (null == _undoRedoHelpers || 0 == _undoRedoHelpers.Count)
            {
                return false;
            }
            foreach (var undoRedoHelper in _undoRedoHelpers)
            {
                undoRedoHelper.Redo();
            }
            return true;
        }
    }
}
