/*
 * Turns a list of filter stores into an INA-style JSON object whose single key "Selection" holds
 * the filter tree. newJson picks the shape: one store becomes a single set operand, and several
 * become an "And" operator over SubSelections, each wrapping one set operand. newSetOperandJson
 * adds the field name and an optional hierarchy block, and takes the element rows from
 * newElementsJson. newElementsJson writes one row per filter: its bounds, their selection kinds,
 * the comparison, the exclusion flag and the hierarchy level settings. Two lazily built switch
 * maps translate enum ordinals into the case numbers that newElementsJson and convertToString
 * branch on.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;

using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
using IInaFilterStore = dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilterStore;
using IInaFilter = dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilter;
using InaConventionsSetOperand = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSetOperand;
using InaConventionsElements = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsElements;
using JdbcDateHandler = dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler;
using PolyValueType = dramevel.ip.bi.bics.poly.api.types.PolyValueType;
using PolyHierarchicalFilteringOption = dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption;
using PolySelectionType = dramevel.ip.bi.bics.poly.api.types.PolySelectionType;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.@generic
{
	/// <summary>
	/// Singleton enum: the static constructor creates INSTANCE as its one constant, and all work
	/// goes through INSTANCE's instance methods.
	/// </summary>
	[Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
	[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryFilters;>;")]
	internal sealed class InaReqFactoryFilters : java.lang.Enum
	{
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static InaReqFactoryFilters INSTANCE;

		/// <summary>
		/// Backing array for values(), holding just INSTANCE, which values() copies rather than
		/// hands out.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static InaReqFactoryFilters[] allValues;

		/// <summary>
		/// Null until getHierarchicalFilteringOptionSwitchMap first runs; after that it maps each
		/// PolyHierarchicalFilteringOption ordinal to the case number switched on in
		/// newElementsJson.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private static int[] hierarchicalFilteringOptionSwitchMap;

		/// <summary>
		/// Null until getValueTypeSwitchMap first runs; after that it maps each PolyValueType
		/// ordinal to the case number switched on in convertToString.
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private static int[] valueTypeSwitchMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;)Lcom/" +
		                    "sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
            {
                159, 166, 134, 134, 108, 127, 4, 113, 179, 141
            })]
		public IJsonObject newJson(List list)
		{
			// The outer object only carries the "Selection" key; the inner one receives the
			// operand or operator.
			var objectWrapper = InaReqJsonServiceFactory.newJsonObject();
			var objectWrapper2 = InaReqJsonServiceFactory.newJsonObject();
			// An empty list matches neither branch, so the result is a Selection holding an empty
			// object.
			if (list.size() == 1)
			{
				objectWrapper2.put(InaConventionsSetOperand.getInstance().getJsonName(),
					this.newSetOperandJson((IInaFilterStore)list.get(0)));
			}
			else if (list.size() > 1)
			{
				// With two stores, for example, the Operator holds SubSelections with two wrapped
				// set operands combined by "And".
				objectWrapper2.put("Operator", this.newMultipleFiltersJson(list));
			}
			objectWrapper.put("Selection", objectWrapper2);
			return objectWrapper;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(20)]
		private InaReqFactoryFilters(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
        {
            5, 103, 103, 103, 134, 115, 103, 103, 111, 110,
            123, 173, 120, 115, 141
        })]
		private IJsonObject newSetOperandJson(IInaFilterStore iInaFilterStore)
		{
			// Builds one set operand for a single store; filters must be non-empty, because the
			// hierarchy settings are read from the first filter only.
			string presentationId = iInaFilterStore.getPresentationId();
			List filters = iInaFilterStore.getFilters();
			PolyValueType valueType = iInaFilterStore.getValueType();
			var objectWrapper = InaReqJsonServiceFactory.newJsonObject();
			string hierarchyId = ((IInaFilter)filters.get(0)).getHierarchyId();
			if (hierarchyId != null)
			{
				var objectWrapper2 = InaReqJsonServiceFactory.newJsonObject();
				objectWrapper2.put("Name", hierarchyId);
				objectWrapper.put("Hierarchy", objectWrapper2);
				// Only the first filter's option decides this flag, and only when a hierarchy id
				// is present.
				if (((IInaFilter)filters.get(0)).getHierarchicalFilteringOption() == PolyHierarchicalFilteringOption.ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS)
				{
					objectWrapper.put("ConvertToFlatSelection", true);
				}
			}
			// Passing whether a hierarchy was found makes every element row get LevelOffset and
			// Depth only for hierarchical selections.
			IJsonArray value = this.newElementsJson(filters, valueType, hierarchyId != null);
			objectWrapper.put(InaConventionsElements.getInstance().getJsonName(), value);
			objectWrapper.put("FieldName", presentationId);
			return objectWrapper;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;)Lcom/" +
		                    "sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[]
        {
            159, 182, 134, 102, 120, 103, 121, 233, 61, 232, 69, 109, 145
        })]
		private IJsonObject newMultipleFiltersJson(List list)
		{
			// Each store gets its own wrapper object keyed by the set-operand JSON name, mirroring
			// the single-store shape in newJson.
			var objectWrapper = InaReqJsonServiceFactory.newJsonObject();
			var jsonArray = InaReqJsonServiceFactory.newJsonArray();
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				IInaFilterStore iInaFilterStore = (IInaFilterStore)iterator.next();
				var objectWrapper2 = InaReqJsonServiceFactory.newJsonObject();
				objectWrapper2.put(InaConventionsSetOperand.getInstance().getJsonName(), this.newSetOperandJson(iInaFilterStore));
				jsonArray.put(objectWrapper2);
			}
			objectWrapper.put("SubSelections", jsonArray);
			objectWrapper.put("Code", "And");
			return objectWrapper;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;Lcom/sap/" +
		                    "ip/bi/bics/poly/api/types/PolyValueType;Z)Lcom/sap/ip/bi/bics/json/api/IJsonArray" +
		                    ";")]
		[LineNumberTable(new byte[]
        {
            159, 123, 99, 102, 120, 135, 122, 121, 107, 122,
            153, 102, 159, 14, 110, 110, 133, 110, 110, 133,
            110, 110, 224, 69, 120, 107, 174, 233, 32, 235, 98
        })]
		private IJsonArray newElementsJson(List filtersList, PolyValueType valueType, bool checkHierarchy)
		{
			// The flag is kept as 0 or 1 and tested as withHierarchy != 0 below.
			var withHierarchy = checkHierarchy ? 1 : 0;
			// Rows are added in list order, one per filter.
			var value = InaReqJsonServiceFactory.newJsonArray();
			Iterator iterator = filtersList.iterator();
			while (iterator.hasNext())
			{
				IInaFilter iInaFilter = (IInaFilter)iterator.next();
				var objectWrapper = InaReqJsonServiceFactory.newJsonObject();
				// Low is always written, even when the value is null, in which case
				// convertToString yields the text "null".
				objectWrapper.put("Low", this.convertToString(valueType, iInaFilter.getLow()));
				objectWrapper.put("LowIs", this.selectionValueToString(iInaFilter.getLowSelectionType()));
				// High and HighIs are only emitted for filters with an upper bound, so
				// single-value comparisons carry just Low.
				if (iInaFilter.getHigh() != null)
				{
					objectWrapper.put("High", this.convertToString(valueType, iInaFilter.getHigh()));
					objectWrapper.put("HighIs", this.selectionValueToString(iInaFilter.getHighSelectionType()));
				}
				if (withHierarchy != 0)
				{
					// Map values: MATCHED_NODE_AND_ALL_DESCENDANTS is case 1 (offset 0, depth -1),
					// MATCHED_NODE is case 2 (0, 0), ALL_DESCENDANTS_WITHOUT_MATCHED_NODE is case
					// 3 (1, -1). ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS is case 4, which
					// adds nothing here because newSetOperandJson sets ConvertToFlatSelection for
					// it instead. Any unmapped option reads 0 and also adds nothing.
					switch (getHierarchicalFilteringOptionSwitchMap()[iInaFilter.getHierarchicalFilteringOption().ordinal()])
					{
						case 1:
							objectWrapper.put("LevelOffset", 0);
							objectWrapper.put("Depth", -1);
							break;
						case 2:
							objectWrapper.put("LevelOffset", 0);
							objectWrapper.put("Depth", 0);
							break;
						case 3:
							objectWrapper.put("LevelOffset", 1);
							objectWrapper.put("Depth", -1);
							break;
						case 4:
							break;
					}
				}
				objectWrapper.put("Comparison", iInaFilter.getOperator().getInaOperator());
				// IsExcluding is written only when true; its absence means including.
				if (iInaFilter.isExcluding())
				{
					objectWrapper.put("IsExcluding", true);
				}
				value.put(objectWrapper);
			}
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
        {
            66, 107, 159, 5, 147, 147, 179
        })]
		private string convertToString(PolyValueType valueType, object obj)
		{
			// Only Date objects are formatted specially, and only for value types mapped to 4, 5
			// or 6. For example, a Date with PolyValueType.DATE reads 5 from the map and goes
			// through toJdbcDateFormat. A Date under any other type, and every non-Date value,
			// falls through to String.valueOf.
			if (obj is Date)
			{
				switch (getValueTypeSwitchMap()[valueType.ordinal()])
				{
					case 4:
                        return JdbcDateHandler.INSTANCE.toJdbcDateTimeFormat((Date)obj);

                    case 5:
                        return JdbcDateHandler.INSTANCE.toJdbcDateFormat((Date)obj);

                    case 6:
                        return JdbcDateHandler.INSTANCE.toJdbcTimeFormat((Date)obj);
				}
			}
			return java.lang.String.valueOf(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(130)]
		private string selectionValueToString(PolySelectionType selectionType)
		{
			// Only VARIABLE yields "Variable"; every other selection type, including null, yields
			// "Value".
			if (PolySelectionType.VARIABLE != selectionType)
			{
				return "Value";
			}
			return "Variable";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		[LineNumberTable(20)]
		internal static int[] getHierarchicalFilteringOptionSwitchMap()
		{
			// Built once and cached in the static field; later calls return the cached array.
			int[] array = hierarchicalFilteringOptionSwitchMap;
			if (array != null)
			{
				return array;
			}
			// The array is sized to all options, so any option without an assignment keeps 0. Each
			// assignment has its own try, so a constant missing at run time only leaves its slot
			// at 0.
			int[] array2 = new int[PolyHierarchicalFilteringOption.values().Length];
			try
			{
				array2[PolyHierarchicalFilteringOption.ALL_DESCENDANTS_WITHOUT_MATCHED_NODE.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyHierarchicalFilteringOption.ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyHierarchicalFilteringOption.MATCHED_NODE.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			return hierarchicalFilteringOptionSwitchMap = array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(20)]
		[Modifiers(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		internal static int[] getValueTypeSwitchMap()
		{
			// Cached like the hierarchy map; of these numbers only 4 (DATE_AND_TIME), 5 (DATE) and
			// 6 (TIME) are branched on in convertToString.
			int[] array = valueTypeSwitchMap;
			if (array != null)
			{
				return array;
			}
			int[] array2 = new int[PolyValueType.values().Length];
			try
			{
				array2[PolyValueType.BOOLEAN.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.DATE.ordinal()] = 5;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.DATE_AND_TIME.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.DOUBLE.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.LONG.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.STRING.ordinal()] = 7;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyValueType.TIME.ordinal()] = 6;
			}
			catch (NoSuchFieldError)
			{
			}
			return valueTypeSwitchMap = array2;
		}

		[LineNumberTable(new byte[]
        {
            159, 163, 48
        })]
		static InaReqFactoryFilters()
		{
			// The constant's name "INSTANCE" and ordinal 0 are what valueOf and ordinal() report.
			INSTANCE = new InaReqFactoryFilters("INSTANCE", 0);
			allValues = new InaReqFactoryFilters[] { INSTANCE };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaReqFactoryFilters[] values()
		{
			// Returns a fresh copy so callers cannot replace entries in allValues.
			int length = allValues.Length;
			InaReqFactoryFilters[] copy = new InaReqFactoryFilters[length];
			System2.arraycopy(allValues, 0, copy, 0, length);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaReqFactoryFilters valueOf(string name)
		{
			// Looks up the constant by name through Java's Enum.valueOf, so only "INSTANCE"
			// resolves.
			return (InaReqFactoryFilters)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaReqFactoryFilters).TypeHandle), name);
		}
	}
}
