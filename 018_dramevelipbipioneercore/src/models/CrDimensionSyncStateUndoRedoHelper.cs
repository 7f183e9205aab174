/*
 * Records and restores the master and dependent links of one data provider's dimension
 * synchronization entries for undo and redo. Snapshots are deep copies of the entry list made by a
 * data contract serializer round trip. Restoring compares each snapshot entry with the live entry
 * of the same name and changes only the links that differ. Other entries are matched by
 * characteristic name and alias. CaptureUndoState must run before Undo. Undo saves the live state
 * as the redo snapshot and then applies the undo snapshot, and Redo applies that saved snapshot.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [System.Serializable]
    public class CrDimensionSyncStateUndoRedoHelper : ICoDimensionSyncStateUndoRedoHelper
    {
        private List<CrDimensionSyncCharacteristic> _undoState;
        private List<CrDimensionSyncCharacteristic> _redoState;
        private readonly CrDataProviderManager _dataProviderManager;
        private readonly string _dataProviderAlias;
        
        /// <summary>
        /// Stores the manager and the provider key instead of the state itself, so every operation
        /// looks the provider up again by that key.
        /// </summary>
        public CrDimensionSyncStateUndoRedoHelper(CrDimensionSyncState iDimensionSyncState)
        {
            _dataProviderManager = iDimensionSyncState.DataProvider.DataProviderManager;
            _dataProviderAlias = iDimensionSyncState.DataProvider.Key.StringValue;
        }

        /// <summary>
        /// Captures the current state
        /// </summary>
        public void CaptureUndoState()
        {
            var dataProvider = _dataProviderManager.GetDataProvider(_dataProviderAlias);
            // Overwrites any earlier undo snapshot.
            _undoState = CloneDimensionSyncCharacteristicsState(dataProvider.DimensionSynchronizationState.Characteristics.Values.ToList());
        }

        private static List<CrDimensionSyncCharacteristic> CloneDimensionSyncCharacteristicsState(List<CrDimensionSyncCharacteristic> obj)
        {
            using (var memoryStream = new MemoryStream())
            {
                // The fifth argument preserves object references, so links between entries inside
                // the list are kept as links between the copies.
                var serializer = new DataContractSerializer(typeof(List<CrDimensionSyncCharacteristic>), null, int.MaxValue, false, true, null);
                serializer.WriteObject(memoryStream, obj);
                memoryStream.Position = 0;
                return (List<CrDimensionSyncCharacteristic>)serializer.ReadObject(memoryStream);
            }
        }

        /// <summary>
        /// Applies the undo state
        /// </summary>
        public void Undo()
        {
            var dataProvider = _dataProviderManager.GetDataProvider(_dataProviderAlias);
            // The live state is captured before the undo snapshot is applied, so Redo can return
            // to it.
            _redoState = CloneDimensionSyncCharacteristicsState(dataProvider.DimensionSynchronizationState.Characteristics.Values.ToList());
            DeltaUpdateDimensionSyncState(_undoState);
        }

        /// <summary>
        /// Applies the redo state
        /// </summary>
        public void Redo()
        {
            // Without a previous Undo the snapshot is null and the update returns at once.
            DeltaUpdateDimensionSyncState(_redoState);
        }

        /// <summary>
        /// Based on the set Dimension Sync Characteristics a delta update is performed utilizing the existing dimension sync state
        /// </summary>
        /// <param name="iCharacteristics">Characteristics to be used as base for delta update</param>
        private void DeltaUpdateDimensionSyncState(List<CrDimensionSyncCharacteristic> iCharacteristics)
        {
            // A missing or empty snapshot leaves the live state unchanged.
            if (iCharacteristics == null || iCharacteristics.Count == 0) {return;}

            var dataProvider = _dataProviderManager.GetDataProvider(_dataProviderAlias);
            
            foreach (var c in iCharacteristics)
            {
                // Live entries are found by name, and a missing one is created by
                // GetCharacteristic. Live entries without a snapshot counterpart keep their links.
                var currentState = dataProvider.DimensionSynchronizationState.GetCharacteristic(c.CharacteristicName);

                currentState.IsLocked = c.IsLocked;
                // The dependent case is tested first, so a snapshot entry that was both dependent
                // and master is restored as a dependent.
                if (c.IsDependent)
                {
                    DeltaUpdateDependent(currentState, c);
                }
                else if (c.IsMaster)
                {
                    DeltaUpdateMaster(currentState, c);
                }
                else
                {
                    DeltaUpdateNoRelationship(currentState);
                }
            }
        }

        /// <summary>
        /// The snapshot entry had no links, so the live entry is cleared as a master and detached
        /// from its master.
        /// </summary>
        private static void DeltaUpdateNoRelationship(CrDimensionSyncCharacteristic currentState)
        {
            if (currentState.IsMaster)
            {
                currentState.ClearDependents();
            }
            if (currentState.IsDependent)
            {
                currentState.Master.RemoveDependent(currentState);
            }
        }

        private static void DeltaUpdateMaster(CrDimensionSyncCharacteristic currentState,
            CrDimensionSyncCharacteristic targetState)
        {
            if (currentState.IsDependent)
            {
                currentState.Master.RemoveDependent(currentState);
            }
            // Live dependents are kept when the snapshot has one with the same name and alias. For
            // example, with live {A, B} and snapshot {B, C}, A is removed, and C is added by the
            // loop below.
            if (currentState.IsMaster)
            {
                var currentDependents = new List<CrDimensionSyncCharacteristic>();
                foreach (var dep in currentState.Dependents)
                {
                    var contains = false;
                    foreach (var t in targetState.Dependents)
                    {
                        if (dep.CharacteristicName == t.CharacteristicName &&
                            dep.DataProviderAlias == t.DataProviderAlias)
                        {
                            contains = true;
                            break;
                        }
                    }
                    if (!contains)
                    {
                        currentDependents.Add(dep);
                    }
                }
               

                foreach (var remove in currentDependents)
                {
                    currentState.RemoveDependent(remove);
                }

                // Snapshot dependents are resolved to live entries through their own providers.
                // AddDependent does not add a listed entry twice and moves each one from any other
                // master.
                foreach (var newDependent in targetState.Dependents)
                {
                    var dependent = currentState.DataProviderManager.GetDataProvider(newDependent.DataProviderAlias).DimensionSynchronizationState.GetCharacteristic(newDependent.CharacteristicName);
                    currentState.AddDependent(dependent);
                }
            }
            else
            {
                foreach (var newDependent in targetState.Dependents)
                {
                    var dependent = currentState.DataProviderManager.GetDataProvider(newDependent.DataProviderAlias).DimensionSynchronizationState.GetCharacteristic(newDependent.CharacteristicName);
                    currentState.AddDependent(dependent);
                }
            }
        }

        private void DeltaUpdateDependent(CrDimensionSyncCharacteristic currentState,
            CrDimensionSyncCharacteristic targetState)
        {
            if (currentState.IsMaster)
            {
                currentState.ClearDependents();
            }
            else if(currentState.IsDependent)
            {
                // If the live master already matches the snapshot master by name and alias,
                // nothing is changed.
                if (targetState.Master.CharacteristicName == currentState.Master.CharacteristicName &&
                    targetState.Master.DataProviderAlias == currentState.Master.DataProviderAlias)
                {
                    return;
                }
                
                currentState.Master.RemoveDependent(currentState);
            }

            AssignCharacteristicToTargetStateMasterAsDependent(currentState, targetState);
        }

        private void AssignCharacteristicToTargetStateMasterAsDependent(CrDimensionSyncCharacteristic currentState,
            CrDimensionSyncCharacteristic targetState)
        {
            // The snapshot master is a copy, so the live master is looked up through its alias and
            // name before the link is made.
            var master = _dataProviderManager.GetDataProvider(targetState.Master.DataProviderAlias).DimensionSynchronizationState.GetCharacteristic(targetState.Master.CharacteristicName);
            master.AddDependent(currentState);
        }
    }
}
