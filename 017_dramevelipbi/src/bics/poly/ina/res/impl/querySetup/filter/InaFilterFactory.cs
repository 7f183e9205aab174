/*
 * Turns the filter section of a query setup JSON response into selection components made by a
 * factory the caller passes in. Both public entry points run one shared walk that differs only by
 * a fixed/dynamic flag. The walk picks the "FixedFilter" or "DynamicFilter" branch under "Cube",
 * reads each subselection's field name and elements, and hands each element to the factory. The
 * class is an enum with one constant, so callers reach it through INSTANCE.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type;
using dramevel.ip.bi.bics.poly.ina.res.impl.utils;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.filter
{
	public sealed class InaFilterFactory : Enum
	{
		private InaFilterFactory(string name, int ordinal) : base(name, ordinal)
		{
		}

		internal static InaFilterFactory instanceValue;

		private static InaFilterFactory[] allValues;

		/// <summary>
		/// Components come out in the order of the subselections and then of their elements; an
		/// element for which createComponent returns null is dropped, not added.
		/// </summary>
		private List newSelectionComponents(IJsonObject querySetupResponse, IPolySelectionComponentFactory selectionComponentFactory, bool fixedFilter)
		{
			ArrayList list = new ArrayList();
			Iterator subselections = this.getSubselections(querySetupResponse, fixedFilter).iterator();
			while (subselections.hasNext())
			{
				IJsonObject subselection = (IJsonObject)subselections.next();
				IJsonObject setOperand = subselection.getJSONObject("SetOperand");
				string fieldName = setOperand.getString("FieldName");
				Iterator elements = JsonUtils.asJsonObjectIterable(setOperand.getJSONArray("Elements")).iterator();
				while (elements.hasNext())
				{
					IJsonObject element = (IJsonObject)elements.next();
					IPolySelectionComponent component = this.createComponent(element, fieldName, fixedFilter, selectionComponentFactory);
					if (component != null)
					{
						list.add(component);
					}
				}
			}
			return list;
		}

		private Iterable getSubselections(IJsonObject querySetupResponse, bool fixedFilter)
		{
			// Selects the branch on the path Cube, then the filter, then Selection, then Operator.
			string filterName = (!fixedFilter) ? "DynamicFilter" : "FixedFilter";
			IJsonObject jsonObjectOrNull = JsonUtils.getChildOrNull(querySetupResponse, new string[]
			{
				"Cube",
				filterName,
				"Selection",
				"Operator"
			});
			// When the Operator object or its SubSelections key is missing, getJsonArrayOrNull
			// passes null on.
			return JsonUtils.asJsonObjectIterable(this.getJsonArrayOrNull(jsonObjectOrNull, "SubSelections"));
		}

		private IPolySelectionComponent createComponent(IJsonObject element, string fieldName, bool fixedFilter, IPolySelectionComponentFactory selectionComponentFactory)
		{
			// A dynamic-filter element whose LowIs is "Variable" yields null here, and the caller
			// skips it; fixed filters keep such elements.
			if (!this.hasValidLowIs(element, fixedFilter))
			{
				return null;
			}
			string low = element.getString("Low");
			// A missing LowIs or HighIs gives null, which maps to VALUE. Example:
			// {"Low":"A","LowIs":"Variable"} in a fixed filter gives lowIs VARIABLE, high null,
			// highIs VALUE, isExcluding false and the EQUAL operator.
			PolySelectionType lowIs = this.getPolySelectionType(this.getStringOrNull(element, "LowIs"));
			string high = this.getStringOrNull(element, "High");
			PolySelectionType highIs = this.getPolySelectionType(this.getStringOrNull(element, "HighIs"));
			bool isExcluding = element.has("IsExcluding") && element.getBoolean("IsExcluding");
			// With no Comparison key, the EQUAL operator's INA string is used, so of() always gets
			// a string.
			string comparison = element.has("Comparison") ? element.getString("Comparison") : InaCompareOperatorType.EQUAL.getInaOperator();
			IPolyFilterOperator polyFilterOperator = InaCompareOperatorType.of(comparison);
			// Fixed filters go through newComponentWithMockDimension and dynamic filters through
			// newComponent, with the same arguments.
			return fixedFilter ? selectionComponentFactory.newComponentWithMockDimension(low, lowIs, high, highIs, polyFilterOperator, isExcluding, fieldName) : selectionComponentFactory.newComponent(low, lowIs, high, highIs, polyFilterOperator, isExcluding, fieldName);
		}

		private bool hasValidLowIs(IJsonObject element, bool fixedFilter)
		{
			// True for every fixed-filter element, and for a dynamic one unless LowIs is present
			// and equals "Variable".
			return fixedFilter || !element.has("LowIs") || !("Variable".Equals(element.getString("LowIs")));
		}

		private string getStringOrNull(IJsonObject jsonObject, string key)
		{
			return jsonObject.has(key) ? jsonObject.getString(key) : null;
		}

		private PolySelectionType getPolySelectionType(string selectionType)
		{
			// Only the exact, case-sensitive string "Variable" gives VARIABLE; null or any other
			// text gives VALUE.
			return ("Variable".Equals(selectionType)) ? PolySelectionType.VARIABLE : PolySelectionType.VALUE;
		}

		private IJsonArray getJsonArrayOrNull(IJsonObject jsonObject, string key)
		{
			return (jsonObject != null && jsonObject.has(key)) ? jsonObject.getJSONArray(key) : null;
		}

		static InaFilterFactory()
		{
			// instanceValue must be set before allValues, because the array reads it through the
			// INSTANCE property.
			InaFilterFactory.instanceValue = new InaFilterFactory("INSTANCE", 0);
			InaFilterFactory.allValues = new InaFilterFactory[]
			{
				InaFilterFactory.INSTANCE
			};
		}

		public List newSelectionComponentsFromDynamicFilter(IJsonObject querySetupResponse, IPolySelectionComponentFactory selectionComponentFactory)
		{
			return this.newSelectionComponents(querySetupResponse, selectionComponentFactory, false);
		}

		public List newSelectionComponentsFromFixedFilters(IJsonObject querySetupResponse, IPolySelectionComponentFactory selectionComponentFactory)
		{
			return this.newSelectionComponents(querySetupResponse, selectionComponentFactory, true);
		}

		public static InaFilterFactory[] values()
		{
			// Returns a copy, so callers cannot replace entries in the shared array.
			return (InaFilterFactory[])InaFilterFactory.allValues.Clone();
		}

		public static InaFilterFactory valueOf(string s)
		{
			return (InaFilterFactory)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaFilterFactory).TypeHandle), s);
		}

		public static InaFilterFactory INSTANCE
		{
			get
			{
				return InaFilterFactory.instanceValue;
			}
		}
	}
}
