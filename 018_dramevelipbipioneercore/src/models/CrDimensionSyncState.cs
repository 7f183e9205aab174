/*
 * Keeps the dimension synchronization entries of one data provider in a dictionary keyed by
 * characteristic name, and builds entries only on request. Entries from several providers' states
 * are linked as master and dependents. Deserialize resolves each dependent through its own
 * provider's state, which may be another one. Serialize writes the links of the query view
 * characteristics that are masters into a DimensionSynchronization element. The remaining methods
 * detach, inspect or re-key the entries, and undo and redo go through a helper bound to this
 * provider's key.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrDimensionSyncState
    {
        private const string DIMENSION_SYNCHRONIZATION = "DimensionSynchronization";

        #region Backing members

        /// <summary>
        /// Entries are added only through GetCharacteristic and are never removed; relationships
        /// are cleared on the entries themselves instead.
        /// </summary>
        private readonly Dictionary<string, CrDimensionSyncCharacteristic> _characteristics;
        [NonSerialized]
        private readonly ICrDataProvider _dataProvider;

        #endregion

        #region Properties

        /// <summary>
        /// List of <see cref="CrDimensionSyncCharacteristic"/>
        /// </summary>
        public IReadOnlyDictionary<string, CrDimensionSyncCharacteristic> Characteristics
        {
            get { return _characteristics; }
        }

        /// <summary>
        /// reference to the <see cref="ICrDataProvider"/> the <see cref="CrDimensionSyncState"/> belongs to
        /// </summary>
        public ICrDataProvider DataProvider
        {
            get { return _dataProvider; }
        }

        #endregion

        /// <summary>
        /// Constructor for the dimensionSyncState.
        /// </summary>
        /// <param name="iDataProvider"> The data provider for the qeury view associated with this dimensionSyncState.</param>
        public CrDimensionSyncState(ICrDataProvider iDataProvider)
        {
            _dataProvider = iDataProvider;
            // Starts empty, so every entry is created on demand by GetCharacteristic.
            _characteristics = new Dictionary<string, CrDimensionSyncCharacteristic>();
        }

        /// <summary>
        /// Returns a <see cref="CrDimensionSyncCharacteristic"/> with the specified characteristic name
        /// </summary>
        /// <param name="iCharacteristicName"><code>CharacteristicName</code> of the requested <see cref="CrDimensionSyncCharacteristic"/></param>
        /// <returns><see cref="CrDimensionSyncCharacteristic"/></returns>
        public CrDimensionSyncCharacteristic GetCharacteristic(string iCharacteristicName)
        {
            // Returns an existing entry even when the query view no longer holds that
            // characteristic.
            if (Characteristics.ContainsKey(iCharacteristicName))
            {
                return Characteristics[iCharacteristicName];
            }

            // Null is returned only when the view exists, is ready and lacks the name; if the view
            // is missing or not ready, an entry is created without checking the name.
            if (DataProvider.CrQueryView != null && DataProvider.IsQueryViewReady() &&
                DataProvider.CrQueryView.GetCharacteristic(iCharacteristicName) == null)
            {
                return null;
            }

            // The new entry stores this provider's current key as its alias, which later lookups
            // use to find the provider again.
            var characteristic = new CrDimensionSyncCharacteristic(iCharacteristicName,
                DataProvider.Key.StringValue, DataProvider.DataProviderManager);

            _characteristics.Add(iCharacteristicName, characteristic);

            return characteristic;
        }

        /// <summary>
        /// Returns an instance of <see cref="CrDimensionSyncStateUndoRedoHelper"/> for storing/restoring Undo/Redo state
        /// </summary>
        /// <returns><see cref="CrDimensionSyncStateUndoRedoHelper"/></returns>
        public CrDimensionSyncStateUndoRedoHelper GetUndoRedoHelper()
        {
            var undoRedoHelper = new CrDimensionSyncStateUndoRedoHelper(this);
            return undoRedoHelper;
        }

        /// <summary>
        /// Deserialises a <see cref="CrDimensionSyncState"/> from passed node.
        /// </summary>
        /// <param name="iNode">XmlNode containing Data</param>
        internal void Deserialize(XmlNode iNode)
        {
            // Expected shape: DimensionSynchronization containing Characteristic elements with a
            // name attribute, each holding DimensionSyncSlave elements with DataSourceAlias and
            // Name children.
            XmlNode dimensionSyncNode = CoUtils.GetNode(DIMENSION_SYNCHRONIZATION, iNode);
            if (dimensionSyncNode == null){return;}

            if (!dimensionSyncNode.HasChildNodes) { return; }

            foreach (XmlNode currentNode in dimensionSyncNode.ChildNodes)
            {
                // Characteristic elements without children or attributes are skipped, which also
                // covers masters that were written with no dependents.
                if (currentNode == null || currentNode.Name != "Characteristic"
                    || !currentNode.HasChildNodes || currentNode.Attributes == null) { continue; }

                String characteristicName = currentNode.Attributes["name"].Value;
                if (String.IsNullOrEmpty(characteristicName)) { continue; }
                // Collects the resolved dependents of the current master before any relationship
                // is changed.
                List<CrDimensionSyncCharacteristic> referencedCharacteristics = new List<CrDimensionSyncCharacteristic>();
                foreach (XmlNode slaveChildNode in currentNode.ChildNodes)
                {
                    if (slaveChildNode == null || slaveChildNode.Name != "DimensionSyncSlave" || !slaveChildNode.HasChildNodes)
                    {
                        continue;
                    }

                    String dataSourceAlias = String.Empty;
                    String characteristicSlaveName = String.Empty;

                    foreach (XmlNode childNode in slaveChildNode.ChildNodes)
                    {
                        if (childNode.Name == "DataSourceAlias") { dataSourceAlias = childNode.InnerText; }
                        if (childNode.Name == "Name") { characteristicSlaveName = childNode.InnerText; }
                    }

                    // Both the alias and the dependent name are required to locate the dependent
                    // in its provider's state.
                    if(String.IsNullOrEmpty(dataSourceAlias) || String.IsNullOrEmpty(characteristicSlaveName)){continue;}
                    var dataProvider = DataProvider.DataProviderManager.GetDataProvider(dataSourceAlias);

                    // ignore inconsistencies, do not raise error in Pioneer client
                    if (dataProvider == null || dataProvider.DimensionSynchronizationState == null) {continue;}
                    // This can yield null if the target view is ready but lacks the name, and such
                    // an entry is skipped.
                    var charDimensionSync =  dataProvider.DimensionSynchronizationState.GetCharacteristic(characteristicSlaveName);
                    if (charDimensionSync == null) {continue;}

                    referencedCharacteristics.Add(charDimensionSync);
                }

                // If no dependent could be resolved, the master is not even looked up, so its
                // existing relationships stay as they were.
                if (referencedCharacteristics.Count > 0)
                {
                    var dimensionSyncChar = GetCharacteristic(characteristicName);
                    if (dimensionSyncChar != null)
                    {
                        // Clearing first makes the stored list replace the current dependents
                        // instead of adding to them; AddDependents then moves each one away from
                        // any previous master.
                        dimensionSyncChar.ClearDependents();
                        dimensionSyncChar.AddDependents(referencedCharacteristics);
                    }
                }
            }
        }

        /// <summary>
        /// Serialises a <see cref="CrDimensionSyncState"/> to an XmlWriter .
        /// </summary>
        /// <param name="iXmlWriter">XmlWriter used for serialization</param>
        internal void Serialize(XmlWriter iXmlWriter)
        {
            // The outer element is always written, even when there is no query view or no master.
            iXmlWriter.WriteStartElement(DIMENSION_SYNCHRONIZATION);
            if (DataProvider.CrQueryView != null)
            {
                var qvCharacteristics = DataProvider.CrQueryView.CrQvCharacteristics;

                if (qvCharacteristics != null && qvCharacteristics.Count > 0)
                {
                    foreach (var characteristic in qvCharacteristics)
                    {
                        // Only masters are written; a dependent appears solely inside its master's
                        // element.
                        if (characteristic == null || !characteristic.IsDimensionSynchronizationMaster) { continue; }
                        iXmlWriter.WriteStartElement("Characteristic");
                        iXmlWriter.WriteAttributeString("name", characteristic.Name);

                        foreach (var s in characteristic.DimensionSynchronizationDependents)
                        {
                            // Dependents without a name or without a provider key are left out,
                            // since Deserialize needs both to find them again.
                            if (!String.IsNullOrEmpty(s.Name) && s.DataProvider != null && s.DataProvider.Key != null &&
                                !String.IsNullOrEmpty(s.DataProvider.Key.StringValue))
                            {
                                iXmlWriter.WriteStartElement("DimensionSyncSlave");
                                iXmlWriter.WriteElementString("DataSourceAlias", s.DataProvider.Key.StringValue);
                                iXmlWriter.WriteElementString("Name", s.Name);
                                iXmlWriter.WriteEndElement();
                            }
                        }
                        iXmlWriter.WriteEndElement();
                    }
                }
            }
            
            iXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Releases dependencies between <see cref="CrDimensionSyncCharacteristic"/>
        /// </summary>
        public void ReleaseAllRelationships()
        {
            // Clearing a master and then detaching it from its own master leaves the entry with no
            // links; the other side may belong to another provider's state.
            foreach (var character in Characteristics.Values)
            {
                if (character.IsMaster)
                {
                   character.ClearDependents();
                }
                if (character.IsDependent)
                {
                    character.Master.RemoveDependent(character);
                }
            }
        }

        /// <summary>
        /// Indicates whether any <see cref="CrDimensionSyncCharacteristic"/> in the dictionary has a 
        /// master/dependent relationship
        /// </summary>
        public bool HasAnyRelationship()
        {
            // Stops at the first entry that is a master or a dependent.
            foreach (var character in Characteristics.Values)
            {
                if (character.IsMaster || character.IsDependent)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the provider's current key into the entries that take part in a relationship, so
        /// their provider lookups and undo comparisons by alias use the new key. Entries without
        /// relationships keep the alias they were created with.
        /// </summary>
        public void UpdateDataProviderAlias()
        {
            foreach (var character in Characteristics.Values)
            {
                if (character.IsMaster || character.IsDependent)
                {
                    character.DataProviderAlias = DataProvider.Key.StringValue;
                }
            }
        }
    }
}
