/*
 * Resolves filter components by key against the characteristics of the query view in three passes.
 * It groups the unresolved filters per dimension, fetches the matching members of each dimension
 * in one call and indexes them by key, then writes the found member back into each filter whose
 * definition matches a key.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.@base.application.@base;
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
	internal class SimpleResolver : ResolverBase, IResolver
	{
		protected IQueryView _queryView;

		public SimpleResolver(IQueryView queryView, dramevel.ip.bi.pioneer.core.messagehandling.IBicsBasedMessenger bicsBasedMessenger) : base(bicsBasedMessenger) {
			this._queryView = queryView;
		}

		public override IQueryView QueryView {
			get { return this._queryView; }
		}

		protected override void ResolveComponents(ICollection<IDataPoint> dataPoints)
		{
			var dimensionFilterSetMap = new Dictionary<IDimension, HashSet<IFilter>>();
			var dimensionLookupMap = new Dictionary<IDimension, Dictionary<String, ICharacteristicMember>>();

			foreach (var datapoint in dataPoints)
			{
				var filters = datapoint.Filters;

				foreach (var filter in filters)
				{
					// Check if the filter is already resolved
					if (filter is IResolvable && ((IResolvable)filter).IsResolved)
					{
						continue;
					}

					if (filter.Component is IResolvable && ((IResolvable)filter.Component).IsResolved)
					{
						continue;
					}

					var dimension = filter.Dimension;
					HashSet<IFilter> filterSet;
					if (dimensionFilterSetMap.ContainsKey(dimension))
					{
						filterSet = dimensionFilterSetMap[dimension];
					}
					else
					{
						filterSet = new HashSet<IFilter>();
						dimensionFilterSetMap.Add(dimension, filterSet);
					}
					filterSet.Add(filter);
				}
			}

			foreach (var dimensionEntry in dimensionFilterSetMap)
			{
				ICharacteristic dimensionCharacteristic;
				var dimension = dimensionEntry.Key;
				var resolvableCharacteristic = dimension as IResolvableCharacteristic;
				if (resolvableCharacteristic != null)
				{
					dimensionCharacteristic = resolvableCharacteristic.BicsCharacteristic;
				}
				else {
					dimensionCharacteristic = this._queryView.getCharacteristic(dimension.Name);
				}

				if (dimensionCharacteristic == null)
				{
					continue;
				}

				var characteristicKeysList = new ModifiableList();

				var filters = dimensionEntry.Value;
				foreach (var filter in filters)
				{
					// The component definitions serve as the keys for a single getMembers call per
					// dimension.
					characteristicKeysList.add((filter.Component).Definition);
				}

				var lookupMap = new Dictionary<String, ICharacteristicMember>();
				dimensionLookupMap.Add(dimension, lookupMap);

				// If the characteristic offers a display-key presentation, members are indexed by
				// that value, else by the plain key; the write-back compares definitions with this
				// same value.
				var blockDisplayKey = ((IMdInfoObject)dimensionCharacteristic).getPresentations()
					.contains(Presentation.DISPLAY_KEY);

				// The characteristic's selection state is emptied before its members are fetched.
				dimensionCharacteristic.getSelectionState().clear();
				var characteristicMembers = dimensionCharacteristic.getMembers(characteristicKeysList);
				var iter = characteristicMembers.iterator();

				while (iter.hasNext())
				{
					var characteristicMember = iter.next() as ICharacteristicMember;
					if (characteristicMember == null)
					{
						continue;
					}

					String key = null;
					if (blockDisplayKey)
					{
						key = characteristicMember.getValue(Presentation.DISPLAY_KEY);
					}
					else
					{
						key = characteristicMember.getValue(Presentation.KEY);
					}

					if (key != null)
					{
						lookupMap.Add(key, characteristicMember);
					} //else member is ignored
				} //while
			}

			//write back the resolves component
			foreach (var datapoint in dataPoints)
			{
				foreach (var filter in datapoint.Filters)
				{
					if (filter.Component is IResolvable && ((IResolvable)filter.Component).IsResolved)
					{
						continue;
					}

					// Only resolvable filters can take a member; a definition with no key in the
					// map stays unresolved.
					var resolvableFilter = filter as IResolvableMember;
					if (resolvableFilter != null && !resolvableFilter.IsResolved)
					{
						var dimension = filter.Dimension;
						if (dimensionLookupMap.ContainsKey(dimension))
						{
							var lookupMap = dimensionLookupMap[dimension];
							var value = filter.Component.Definition;
							if (lookupMap.ContainsKey(value))
							{
								resolvableFilter.BicsMember = lookupMap[value];
							}
						}
					}
				}
			}
		}
	}
}
