using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Holds one characteristic's place in a master/dependent tree. A dependent has exactly one
    /// master, and a master never also keeps dependents of its own, because AddDependent clears
    /// them first.
    /// </summary>
    [Serializable]
    public class CrDimensionSyncCharacteristic
    {
        #region Backing members
        private List<CrDimensionSyncCharacteristic> _dependents;
        private CrDimensionSyncCharacteristic _master;
        private readonly string _characteristicName;
        private string _dataProviderAlias;
        private bool _isLocked;
        private bool _hierarchySyncIsPending;
        private bool _selectionSyncIsPending;
        private bool _resultVisibiltySyncIsPending;

        /// <summary>
        /// The manager is not serialized, so a deserialized copy has a null manager and its
        /// CrQvCharacteristic always returns null.
        /// </summary>
        [NonSerialized]
        private readonly CrDataProviderManager _dataProviderManager;
        #endregion

        #region Properties

        /// <summary>
        /// Name of the characteristic
        /// </summary>
        public string CharacteristicName
        {
            get { return _characteristicName; }
        }

        /// <summary>
        /// DataProviderManager reference
        /// </summary>
        public CrDataProviderManager DataProviderManager
        {
            get { return _dataProviderManager; }
        }

        /// <summary>
        /// DataProviderAlias used for storing/deserializing
        /// </summary>
        public string DataProviderAlias
        {
            get { return _dataProviderAlias; }
            set { _dataProviderAlias = value; }
        }


        /// <summary>
        /// Property returning the Master <see cref="CrDimensionSyncCharacteristic"/>
        /// </summary>
        public CrDimensionSyncCharacteristic Master
        {
            get { return _master; }
            // Setting the same master again returns early, so the hierarchy sync below runs only
            // when the master really changes. Clearing to null does no sync.
            protected set
            {
                if (_master == value){return;}
                _master = value;

                if (_master == null || this.CrQvCharacteristic == null){return;}
                this.CrQvCharacteristic.SyncWithMasterDimension();

                var masterDims = this.CrQvCharacteristic.DimensionSynchronizationMaster.Characteristic;
                var slaveDims = this.CrQvCharacteristic.Characteristic;
                var queryView = slaveDims?.getQueryView();

                // Note the swap: dimHierarchyMaster is read from this dependent's characteristic
                // and dimHierarchySlave from the master's. The helper calls below depend on this
                // order.
                var dimHierarchyMaster = slaveDims?.getHierarchy();
                var dimHierarchySlave = masterDims?.getHierarchy();

                if (dimHierarchySlave == null || dimHierarchyMaster == null || queryView == null)
                {
                    return;
                }

                // Level visibility, drill level and hierarchy state are copied only when both
                // sides have an active hierarchy. Otherwise the master is linked without any
                // hierarchy sync.
                if (!dimHierarchySlave.isActive() || !dimHierarchyMaster.isActive())
                {
                    return;
                }

                CrHierarchyHelper.SyncInitialLevelVisibility(dimHierarchySlave, dimHierarchyMaster);
                CrHierarchyHelper.SyncInitialDrillLevel(dimHierarchySlave, dimHierarchyMaster);
                CrHierarchyHelper.SyncInitialHierarchyState(masterDims, masterDims.getQueryView(), queryView);
            }
        }

        /// <summary>
        /// Bool returning whether the DimensionSyncCharacteristic is dependent
        /// </summary>
        public bool IsDependent
        {
            get { return Master != null; }
        }

        /// <summary>
        /// List of all current dependents (might be empty, never <code>null</code>)
        /// </summary>
        public IReadOnlyCollection<CrDimensionSyncCharacteristic> Dependents
        {
            // Returns a new read-only wrapper on each call. It is never null, so callers get a
            // live view of the list, not a copy.
            get { return new ReadOnlyCollection<CrDimensionSyncCharacteristic>(this._dependents); }
        }

        /// <summary>
        /// Indicates whether the DimensionSyncCharacteristic is a master of one or more dependents 
        /// </summary>
        public bool IsMaster
        {
            get
            {
                if (this.Dependents != null && this.Dependents.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Indicates whether the DimensionSyncCharacteristic is locked (master cannot be changed from UI)
        /// </summary>
        public bool IsLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        /// <summary>
        /// CrQvCharacteristic belonging to the DimensionSyncCharacteristic
        /// </summary>
        public CrQvCharacteristic CrQvCharacteristic
        {
            get
            {
                // This is resolved on every read through the manager and alias, so it tracks
                // provider changes. It returns null when the provider or its query view is
                // missing.
                if (DataProviderManager == null || String.IsNullOrEmpty(DataProviderAlias)) { return null; }
                var dataProvider = DataProviderManager.GetDataProvider(DataProviderAlias);

                if (dataProvider == null || dataProvider.CrQueryView == null) { return null; }
                
                return dataProvider.CrQueryView.GetCharacteristic(CharacteristicName);
            }
        }

        /// <summary>
        /// Pending hierarchy sync upon selecting this <see cref="CrDimensionSyncCharacteristic"/> as master
        /// </summary>
        public bool HierarchySyncIsPending
        {
            get
            {
                return this._hierarchySyncIsPending;
            }
            set
            {
                this._hierarchySyncIsPending = value;
            }
        }

        /// <summary>
        /// Pending result visibility sync upon selecting this <see cref="CrDimensionSyncCharacteristic"/> as master
        /// </summary>
        public bool ResultVisibiltySyncIsPending
        {
            get
            {
                return this._resultVisibiltySyncIsPending;
            }
            set
            {
                this._resultVisibiltySyncIsPending = value;
            }
        }

        /// <summary>
        /// Pending selection sync upon selecting this <see cref="CrDimensionSyncCharacteristic"/> as master
        /// </summary>
        public bool SelectionSyncIsPending
        {
            get
            {
                return this._selectionSyncIsPending;
            }
            set
            {
                this._selectionSyncIsPending = value;
            }
        }

        #endregion
        

        /// <summary>
        /// Constructor initializing the <see cref="CrDimensionSyncCharacteristic"/>
        /// </summary>
        /// <param name="iCharacteristicName"><code>characteristicName</code> the CharacteristicName belongs to</param>
        /// <param name="iDataProviderAlias"><code>DataProviderAlias</code> used for storing/deserializing</param>
        /// <param name="iDataProviderManager"><code>CrDataProviderManager</code> instance is stored for convenient access to various managers</param>
        public CrDimensionSyncCharacteristic(string iCharacteristicName, string iDataProviderAlias,
            CrDataProviderManager iDataProviderManager)
        {
            _characteristicName = iCharacteristicName;
            _dataProviderAlias = iDataProviderAlias;
            _dataProviderManager = iDataProviderManager;
            _dependents = new List<CrDimensionSyncCharacteristic>();
        }

        /// <summary>
        /// Sets a <see cref="CrDimensionSyncCharacteristic"/> dependent for this master
        /// </summary>
        /// <param name="iCharacteristic"><see cref="CrDimensionSyncCharacteristic"/> which should be set dependent</param>
        public void AddDependent(CrQvCharacteristic iCharacteristic)
        {
            AddDependent(iCharacteristic.CrDimensionSyncCharacteristic);
        }

        /// <summary>
        /// Sets a <see cref="CrDimensionSyncCharacteristic"/> dependent for this master
        /// </summary>
        /// <param name="iCharacteristic"><see cref="CrDimensionSyncCharacteristic"/> which should be set dependent</param>
        public void AddDependent(CrDimensionSyncCharacteristic iCharacteristic)
        {
            // If the new dependent is currently this one's master, that link is dropped first so
            // the two never point at each other.
            if (Master == iCharacteristic)
            {
                iCharacteristic.RemoveDependent(this);
            }

            // A dependent of another master is detached from it first, so it has one master only.
            if (iCharacteristic.Master != null && iCharacteristic.Master != this)
            {
                iCharacteristic.Master.RemoveDependent(iCharacteristic);
            }

            // A characteristic that becomes a dependent gives up its own dependents, which keeps
            // the tree one level deep.
            if (iCharacteristic.IsMaster)
            {
                iCharacteristic.ClearDependents();
            }

            // The Contains check keeps the list free of duplicates when the same dependent is
            // added twice.
            if (!_dependents.Contains(iCharacteristic))
            {
                _dependents.Add(iCharacteristic);
            }

            // The master is assigned last, after the list is updated, so the hierarchy sync in the
            // Master setter sees the final relationship.
            iCharacteristic.Master = this;
        }

        /// <summary>
        /// Sets <see cref="CrDimensionSyncCharacteristic"/>s dependent for this master
        /// </summary>
        /// <param name="dependents"><see cref="List{CrDimensionSyncCharacteristic}"/> containing <see cref="CrDimensionSyncCharacteristic"/>s to be set dependent</param>
        public void AddDependents(List<CrDimensionSyncCharacteristic> dependents)
        {
            // The same duplicate check is repeated here. AddDependent may still clear dependents
            // of items added earlier in this loop.
            foreach (CrDimensionSyncCharacteristic d in dependents)
            {
                if (!_dependents.Contains(d))
                {
                    AddDependent(d);
                }
            }
        }

        /// <summary>
        /// Removes a <see cref="CrDimensionSyncCharacteristic"/> dependent for this master
        /// </summary>
        /// <param name="iCharacteristic"><see cref="CrDimensionSyncCharacteristic"/> which should be removed as dependent</param>
        public void RemoveDependent(CrQvCharacteristic iCharacteristic)
        {
            var dependent = iCharacteristic.CrDimensionSyncCharacteristic;
            if (dependent != null)
            {
                RemoveDependent(iCharacteristic.CrDimensionSyncCharacteristic);
            }
        }

        /// <summary>
        /// Removes a <see cref="CrDimensionSyncCharacteristic"/> dependent for this master
        /// </summary>
        /// <param name="iCharacteristic"><see cref="CrDimensionSyncCharacteristic"/> which should be removed as dependent</param>
        public void RemoveDependent(CrDimensionSyncCharacteristic iCharacteristic)
        {
            if (_dependents.Contains(iCharacteristic))
            {
                _dependents.Remove(iCharacteristic);
                iCharacteristic.Master = null;
            }
            else if (iCharacteristic.Master == this)
            {
                iCharacteristic.Master = null;
            }
        }

        /// <summary>
        /// Clears the list of <see cref="CrDimensionSyncCharacteristic"/> dependents
        /// </summary>
        public void ClearDependents()
        {
            // The list is walked before it is cleared, so each dependent loses its Master
            // reference first.
            if (_dependents == null || _dependents.Count < 1) { return;}
            
            foreach (var dep in _dependents)
            {
                dep.Master = null;
            }
            this._dependents.Clear();
        }
    }
}
