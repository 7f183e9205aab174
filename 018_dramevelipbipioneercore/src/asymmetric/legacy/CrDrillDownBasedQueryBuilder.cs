using dramevel.ip.bi.bics.dataaccess.consumer.selector;
namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
    using System.Collections.Generic;
    using System.Linq;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    
    using IProfilingService = DrameVel.Cof.Interfaces.Profiling.IProfilingService;
    using ProfilingTimeType = DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType;
    
    /// <summary>Query builder to create a drill down based query</summary>
    internal class CrDrillDownBasedQueryBuilder : CrAsymmetricQueryBuilder, ICrAsymmetricQueryBuilder
    {
        /// <summary>Creates asymmetric query definition</summary>
        /// <param name="queryView">The base query view. It will be copied and modified</param>
        /// <param name="definition">The asymmetric query definition</param>
        /// <returns>The created asymmetric query</returns>
        public CrQueryView CreateQuery(CrQueryView queryView, CrAsymmetricQueryDefinition definition)
        {
            using (CrCofGlobals.ProfilingService?.Start(definition, ProfilingTimeType.Measurable, "Asymmetric: create drill down based target query for " + definition.SourceDataProviderKey))
            {
                // The view passed in is changed in place and returned, so the caller must supply a
                // view it is allowed to modify.
                CleanUpQueryView(queryView.QueryView);

                var dataPointDefinitions = definition.DataPointDefinitions;
                if (dataPointDefinitions.Count == 0)
                {
                    // An empty definition returns the view cleared of axis characteristics, with
                    // the key-figure structure alone on columns.
                    return queryView;
                }

                // Dimensions of any dp are identical
                var dimensions = dataPointDefinitions.First().Filters.Select(filter => filter.Dimension);

                // Each measure is selected once, even when several data points share it.
                var measures = dataPointDefinitions.Select(dataPoint => dataPoint.Measure.Name).Distinct();

                var keyfigureStructure = GetKeyfigureStructure(queryView.QueryView);
                if (keyfigureStructure != null)
                {
                    // The key-figure selection is rebuilt from the cluster's measures only;
                    // unknown measure names are logged and skipped.
                    keyfigureStructure.getSelectionState().clear();

                    // always use max depth
                    if (keyfigureStructure.getHierarchy() != null)
                    {
                        // Expanding to the maximum level keeps every structure member on any
                        // hierarchy level reachable in the result.
                        keyfigureStructure.getHierarchy().setInitialDrillLevel(
                            keyfigureStructure.getHierarchy().getMaximumLevel().getLevelNumber());
                    }

                    foreach (var measureName in measures)
                    {
                        var measureMember = GetStructureMember(keyfigureStructure, measureName);
                        if (measureMember == null)
                        {
                            CoLogger.Write($"Unknown measure {measureName}", CoLogger.Severity.Error, AoPluginLogCategory.AsyR);
                            continue;
                        }

                        keyfigureStructure.getSelectionState().addMember(measureMember);
                    }
                }

                // Dimensions come from the first data point only, so a point with extra dimensions
                // would not get its own rows.
                foreach (var dimension in dimensions)
                {
                    var sourceView = queryView.QueryView;
                    IQvCharacteristic characteristic = null;
                    if (dimension is IResolvableCharacteristic resolvableCharacteristic)
                    {
                        characteristic = resolvableCharacteristic.BicsCharacteristic as IQvCharacteristic;
                    }

                    if (characteristic == null)
                    {
                        CoLogger.Write($"Unknown characteristic {dimension.Name}", CoLogger.Severity.Error, AoPluginLogCategory.AsyR);
                        continue;
                    }

                    // Set the drill level of the hierarchy to all used members
                    if (characteristic.isHierarchyAssigned())
                    {
                        // Drilling to the deepest level lets members at any hierarchy level show
                        // up as result rows.
                        characteristic.getHierarchy().setInitialDrillLevel(characteristic.getHierarchy().getMaximumLevel().getLevelNumber());
                    }

                    // Add to row axis
                    sourceView.getRowsAxis().getCharacteristics().add(characteristic);
                    
                    // Set Presentations to display key, since technical name is probably the ID schema
                    // Note: Keyfigures on cols and cos sap ids thus this presentation
                    characteristic.getResultSetPresentations().clear();
                    // Display key is always shown, and text only where the characteristic offers
                    // it, so cells can be matched by key.
                    characteristic.getResultSetPresentations().add(Presentation.DISPLAY_KEY);
                    if (characteristic.getPresentations().contains(Presentation.TEXT))
                    {
                        characteristic.getResultSetPresentations().add(Presentation.TEXT);
                    }

                    // Clear
                    if (characteristic.getSelectionState() != null)
                    {
                        // Selections are cleared before AddToSelectionState adds back exactly the
                        // members the data points use.
                        characteristic.getSelectionState().clear();
                    }
                }
 
                AddToSelectionState(dataPointDefinitions);

                return queryView;
            }
        }

        /// <summary>
        /// Adds the filtered members of the data points definitions to the selection state of their characteristic
        /// </summary>
        /// <param name="dataPoints">Data points. Must not be empty</param>
        private void AddToSelectionState(ICollection<IDataPoint> dataPoints)
        {
            Dictionary<ICharacteristic, HashSet<ICharacteristicMember>> members = new Dictionary<ICharacteristic, HashSet<ICharacteristicMember>>();

            // Group members by their parent characteristic
            foreach (var dataPoint in dataPoints)
            {
                foreach (var filter in dataPoint.Filters)
                {
                    // Only resolved members restrict the selection; unresolved filters leave their
                    // characteristic unrestricted after the clear above.
                    if ((filter as IResolvableMember) is IResolvableMember resolvableMember && resolvableMember.IsResolved)
                    {
                        var characteristicMember = resolvableMember.BicsMember;
                        var characteristic = characteristicMember.getCharacteristic();
                        // The hash set removes duplicate members that several data points filter
                        // on.
                        if (!members.TryGetValue(characteristic, out var characteristicMemberHashSet))
                        {
                            characteristicMemberHashSet = new HashSet<ICharacteristicMember>();
                            members.Add(characteristic, characteristicMemberHashSet);
                        }

                        characteristicMemberHashSet.Add(characteristicMember);
                    }
                }
            }
            
            // Add members to the selection state of their characteristic
            foreach (var keyValuePair in members)
            {
                var characteristic = keyValuePair.Key;
                AddMembersToCharacteristicSelectionState(keyValuePair.Value, characteristic);
            }
        }

        /// <summary>
        /// Adds a collection of filter profiles to a characteristic's selection state
        /// </summary>
        /// <param name="members">Filter profiles to be added. Must not be empty</param>
        /// <param name="characteristic">The characteristic whose selection state will be manipulate</param>
        private static void AddMembersToCharacteristicSelectionState(HashSet<ICharacteristicMember> members,
            ICharacteristic characteristic)
        {
            var selectionState = characteristic.getSelectionState();
            if (selectionState != null)
            {
                var selectionComponents = new java.util.ArrayList(members.Count);
                foreach (var characteristicMember in members)
                {
                    // Virtual members are never added as restrictions.
                    if(characteristicMember is IQvCharacteristicMemberVirtual)
                    {
                        // defect 214174
                        //   do not restrict any virtual members
                        continue;
                    }
                    var selectionComponent = (ISingleMember) characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                    selectionComponent.set(characteristicMember);
                    selectionComponents.add(selectionComponent);
                }

                // If every member was virtual, an empty list is added and the selection stays
                // cleared.
                selectionState.addAll(selectionComponents);
            }
        }

        /// <summary>
        /// Cleans the source query to apply modification on it.
        /// </summary>
        /// <param name="sourceQueryView">The source view.</param>
        private void CleanUpQueryView(IQueryView sourceQueryView)
        {
            // Clean source query view
            sourceQueryView.getRowsAxis().getCharacteristics().clear();
            sourceQueryView.getColumnsAxis().getCharacteristics().clear();
            var keyfigureStructure = GetKeyfigureStructure(sourceQueryView);
            if (keyfigureStructure != null)
            {
                // Remove restrictions because users may loose it by deleting items / measures.
                keyfigureStructure.getRestrictionCapabilities().getRestrictions().clear();
                // After the restrictions are removed, the key-figure structure is put back on
                // columns as the only column characteristic.
                sourceQueryView.getColumnsAxis().getCharacteristics().add(keyfigureStructure);
            }
        }
    }
}
