/*
 * Represents one join in a query-view blend: the join type, a clone of the secondary query view,
 * and an ordered map from primary-side characteristics to characteristics of that clone. The first
 * constructor builds the map from a provider mapping and resolves each characteristic by name,
 * searching nested source views of blended views. The copy constructor rebuilds an existing
 * mapping against another blend specification by plain name. addMappingToJSONArray writes each
 * pair as an INA mapping object, and the accessors expose the map's keys, its values or both.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{

	using QvMappingType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType;

	using IProviderQvCharacteristicMapping = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMapping;

	using IProviderQvMapping = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping;

	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;

	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

	using JsonService = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService;

	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using LinkedHashMap = java.util.LinkedHashMap;
	using List = java.util.List;
	using Map = java.util.Map;
	using MapEntry = java.util.MapEntry;
	using Set = java.util.Set;

	internal sealed class INAQvBlendMapping : java.lang.Object
	{
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type;
		private INAQueryView target;
		/// <summary>
		/// Insertion-ordered, so the JSON output follows the provider's mapping order. A repeated
		/// source characteristic keeps its first position and its last target.
		/// </summary>
		private Map characteristicMappings; // Map<INAQvAbstractCharacteristic, INAQvAbstractCharacteristic>

		/// <summary>
		/// Looks the characteristic up by name in the given view first. Only when that fails on a
		/// blended view does it find the nested source view the characteristic came from and return
		/// that view's lookup result as is. Any other miss throws UnsupportedOperationException.
		/// </summary>
		private INAQvCharacteristic getMappedCharacteristic(INAQueryView queryView, INAQvCharacteristic sourceCharacteristic)
		{
			INAQvCharacteristic characteristic = queryView.getCharacteristicByName(sourceCharacteristic.getName());
			if (characteristic != null)
			{
				return characteristic;
			}

			if (queryView.isBlended())
			{
				INAQueryView sourceQv = getMappedCharacteristicSource(sourceCharacteristic, ((INABlendedQueryView) queryView).getSources());
				if (sourceQv != null)
				{
					return sourceQv.getCharacteristicByName(sourceCharacteristic.getName());
				}
			}
			throw new UnsupportedOperationException();
		}

		/// <summary>
		/// Depth-first search in list order: each view is compared by name with the
		/// characteristic's own query view before its nested sources are searched. With sources [A
		/// containing B, C], the order is A, B, C. Returns null when nothing matches.
		/// </summary>
		private INAQueryView getMappedCharacteristicSource(INAQvCharacteristic sourceCharacteristic, List sources)
		{
			Iterator iterator = sources.iterator();
			while (iterator.hasNext())
			{
				INAQueryView queryView = (INAQueryView) iterator.next();
				if (queryView.getName().Equals(sourceCharacteristic.getQueryView().getName()))
				{
					return queryView;
				}

				if (queryView.isBlended())
				{
					INAQueryView view = getMappedCharacteristicSource(sourceCharacteristic, ((INABlendedQueryView) queryView).getSources());
					if (view != null)
					{
						return view;
					}
				}
			}
			return null;
		}

		internal INAQueryView getTarget()
		{
			return target;
		}

		internal Map getMappings()
		{
			return characteristicMappings;
		}

		/// <summary>
		/// LEFT_OUTER, INNER and FULL_OUTER map to Primary, Intersect and AllData; any other type
		/// yields None.
		/// </summary>
		private string getINALinkType(QvMappingType type)
		{
			if (type == QvMappingType.LEFT_OUTER)
			{
				return "Primary";
			}
			if (type == QvMappingType.INNER)
			{
				return "Intersect";
			}
			if (type == QvMappingType.FULL_OUTER)
			{
				return "AllData";
			}
			return "None";
		}

		internal INAQvBlendMapping(INAQvBlendSpecification blendSpecification, IProviderQvMapping map)
		{
			type = map.getType();
			// The clone must exist before the loop, because secondary characteristics are resolved
			// against it rather than against the provider's view.
			target = blendSpecification.cloneQueryView((INAQueryView) map.getSecondaryQueryView(), type);
			List characteristicMappings = map.getCharacteristicMappings();
			this.characteristicMappings = new LinkedHashMap(characteristicMappings.size());
			Iterator iterator = characteristicMappings.iterator();
			while (iterator.hasNext())
			{
				IProviderQvCharacteristicMapping characteristicMapping = (IProviderQvCharacteristicMapping) iterator.next();
				// Either lookup throws UnsupportedOperationException for an unresolvable
				// characteristic, which aborts construction.
				INAQvCharacteristic sourceCharacteristic = getMappedCharacteristic(blendSpecification.getPrimarySource(), (INAQvCharacteristic) characteristicMapping.getPrimaryCharacteristic());
				INAQvCharacteristic targetCharacteristic = getMappedCharacteristic(target, (INAQvCharacteristic) characteristicMapping.getSecondaryCharacteristic());
				this.characteristicMappings.put(sourceCharacteristic, targetCharacteristic);
			}
		}

		internal INAQvBlendMapping(INAQvBlendSpecification blendSpecification, INAQvBlendMapping copy)
		{
			type = copy.type;
			target = blendSpecification.cloneQueryView(copy.getTarget(), type);
			Set copyMapEntries = copy.getMappings().entrySet();
			characteristicMappings = new LinkedHashMap(copyMapEntries.size());
			Iterator iterator = copyMapEntries.iterator();
			while (iterator.hasNext())
			{
				MapEntry pair = (MapEntry) iterator.next();
				// Keys and values are matched by plain name in the new primary source and the new
				// clone, with no nested-source search, so the copy refers to the new objects.
				INAQvCharacteristic sourceCharacteristic = blendSpecification.getPrimarySource().getCharacteristicByName(((INAQvAbstractCharacteristic)pair.getKey()).getName());
				INAQvCharacteristic targetCharacteristic = target.getCharacteristicByName(((INAQvAbstractCharacteristic)pair.getValue()).getName());
				characteristicMappings.put(sourceCharacteristic, targetCharacteristic);
			}
		}

		internal void addMappingToJSONArray(INABlendedQueryView blendedQueryView, IJsonArray mappings, bool onlyIfUsedInResultSet)
		{
			Iterator iterator = characteristicMappings.entrySet().iterator();
			while (iterator.hasNext())
			{
				MapEntry pair = (MapEntry) iterator.next();
				// With onlyIfUsedInResultSet set, a pair is written only when the blended
				// characteristic for its source key sits on the rows or columns axis. Otherwise
				// every pair is written.
				if (!onlyIfUsedInResultSet || blendedQueryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics().contains(blendedQueryView.getBlendedCharacteristicBySourceCharacteristic((INAQvAbstractCharacteristic) pair.getKey())) || blendedQueryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics().contains(blendedQueryView.getBlendedCharacteristicBySourceCharacteristic((INAQvAbstractCharacteristic) pair.getKey())))
				{
					IJsonObject mapping = JsonService.newJsonObject();
					mapping.put("DimensionName", ((INAQvAbstractCharacteristic) pair.getKey()).getNameInQuery(((INAQvAbstractCharacteristic) pair.getKey()).getQueryView()));
					mapping.put("LinkType", getINALinkType(type));
					// Mapping holds two definitions: the primary one is built against the blended
					// view, the target one from the target characteristic alone.
					IJsonArray mappingDefination = JsonService.newJsonArray();
					mappingDefination.put(((INAQvAbstractCharacteristic) pair.getKey()).getMappingDefinition(blendedQueryView));
					mappingDefination.put(((INAQvAbstractCharacteristic) pair.getValue()).getMappingDefinition());
					mapping.put("Mapping", mappingDefination);
					mappings.put(mapping);
				}
			}
		}

		internal Collection getSourceCharacteristics()
		{
			return characteristicMappings.keySet();
		}

		internal Collection getTargetCharacteristics()
		{
			return characteristicMappings.values();
		}

		internal Collection getAllMappedCharacteristics()
		{
			// A fresh list of all keys followed by all values, so it has twice as many elements as
			// mappings and may list a characteristic twice.
			ArrayList allCharacteristics = new ArrayList();
			allCharacteristics.addAll(characteristicMappings.keySet());
			allCharacteristics.addAll(characteristicMappings.values());
			return allCharacteristics;
		}
	}

}
