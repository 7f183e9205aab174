/*
 * Turns an IDataPoint into a map from characteristic name to characteristic member and looks up
 * the matching result-set data cell with that map. Each filter of the data point adds one entry
 * keyed by its dimension name. The data point's measure adds one more entry keyed by the key
 * figure structure's name. The map lives in a single field that is cleared and refilled on every
 * call, so a map returned earlier changes when the next data point is processed.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
    using System;
    using System.Collections.Generic;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.utils;

    /// <summary>
    /// Map for result set caching.
    /// </summary>
    internal class CrAsymmetricResultSetCache : CrResultSetCache
    {
        /// <summary>
        /// This one instance is returned by CreateFilterParameters. Callers must finish with the
        /// result before the next call, which clears it.
        /// </summary>
        private Dictionary<string, ICharacteristicMember> _filterParameters = new Dictionary<string, ICharacteristicMember>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CrAsymmetricResultSetCache"/> class.
        /// </summary>
        /// <param name="queryView">The query view from which data should be cached.</param>
        internal CrAsymmetricResultSetCache(CrQueryView queryView) : base(queryView)
        {
        }

        /// <summary>
        /// Gets a data cell from the result set for a given data point.
        /// </summary>
        /// <param name="dataPoint">The data point.</param>
        /// <returns>The data cell, <c>null</c> if it cannot be found.</returns>
        internal virtual IRsDataCell GetDataCell(IDataPoint dataPoint)
        {
            // A null map means some filter member could not be found, so no cell lookup is tried.
            var filterParameters = this.CreateFilterParameters(dataPoint);
            if (filterParameters == null)
            {
                return null;
            }

            // Uses the dictionary-based GetDataCell overload with the member map built above.
            return this.GetDataCell(filterParameters);
        }

        /// <summary>
        /// Returns null as soon as any filter's member can't be found. In that case the partly
        /// filled field is left as it is until the next call clears it.
        /// </summary>
        internal Dictionary<string, ICharacteristicMember> CreateFilterParameters(IDataPoint dataPoint)
        {
            var queryView = this.GetQuery().QueryView;
            this._filterParameters.Clear();

            // Fill member map
            foreach (var filter in dataPoint.Filters)
            {
                var dimensionName = filter.Dimension.Name;
                // The filter itself may be the resolvable characteristic; if it is not, the
                // filter's dimension is tried instead.
                var characteristic = filter as IResolvableCharacteristic;
                if (characteristic == null)
                {
                    characteristic = filter.Dimension as IResolvableCharacteristic;
                }

                IQvCharacteristic iqvCharacteristic;
                if (characteristic != null && characteristic.IsResolved)
                {
                    iqvCharacteristic = characteristic.BicsCharacteristic as IQvCharacteristic;
                }
                else
                {
                    // Falls back to looking up the characteristic by dimension name in the query
                    // view, which may give null.
                    iqvCharacteristic = queryView.getCharacteristic(dimensionName);
                }

                var resolvableMember = filter as IResolvableMember;
                if (resolvableMember == null)
                {
                    resolvableMember = filter.Component as IResolvableMember;
                }

                ICharacteristicMember characteristicMember = null;
                // A resolved member is used directly. Otherwise the member is looked up by the
                // component's definition, and only when a characteristic was found.
                if (resolvableMember != null && resolvableMember.IsResolved)
                {
                    characteristicMember = resolvableMember.BicsMember;
                }
                else
                {
                    var filterName = filter.Display.Name;

                    if (iqvCharacteristic != null)
                    {
                        // Members are matched by display key unless the filter's display name is
                        // "text" in any casing, e.g. "Text", which switches the lookup to TEXT.
                        Presentation presentation = Presentation.DISPLAY_KEY;
                        if ("text".Equals(filterName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            presentation = Presentation.TEXT;
                        }

                        characteristicMember = iqvCharacteristic.getMember(filter.Component.Definition, presentation);
                    }
                }

                // Found member
                if (characteristicMember == null)
                {
                    return null;
                }

                if (queryView.getFreeAxis().getCharacteristics().contains(iqvCharacteristic))
                {
                    ((ICharacteristic)iqvCharacteristic).getSelectionState().contains(characteristicMember);
                }

                // If two filters share a dimension name, the later filter's member replaces the
                // earlier one.
                this._filterParameters[dimensionName] = characteristicMember;
            }

            // A resolved key figure member is keyed by the name of its own characteristic.
            var keyfigureMeasure = dataPoint.Measure as IResolvableKeyfigureStructureMember;
            if (keyfigureMeasure != null && keyfigureMeasure.IsResolved)
            {
                var structureMember = keyfigureMeasure.BicsStructureMember;
                ICharacteristic keyfigureCharacteristic = structureMember.getCharacteristic();
                this._filterParameters[keyfigureCharacteristic.getName()] = structureMember;
            }
            else 
            {
                // An unresolved measure is looked up by name in the query view's key figure
                // structure. If there is no structure, the map gets no measure entry. The
                // looked-up member is stored without a null check.
                var structure = CrAsymmetricQueryBuilder.GetKeyfigureStructure(queryView);
                if (structure != null) 
                {
                    var characteristicMember = CrAsymmetricQueryBuilder.GetCharacteristicMember(structure, dataPoint.Measure.Name);
                    this._filterParameters[structure.getName()] = characteristicMember;
                }
            }

            return this._filterParameters;
        }

    }
}
