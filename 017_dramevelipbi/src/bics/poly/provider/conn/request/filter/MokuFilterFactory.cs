/*
 * Single-instance factory, written as a Java-style enum with one constant, that turns a filter
 * operator and its bound values into filter objects. The private newFilter dispatches on the
 * operator: eight comparison operators build a compare function that uses only the low value, the
 * two between operators use both bounds, and the two pattern operators build a string pattern. Any
 * other operator throws UnsupportedOperationException. The public entry points wrap that result
 * either with presentation and hierarchy options or, for a condition data cell, in a MokuFilter
 * with numeric bounds.
 */
#pragma warning disable 1591
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
	using IPolyFilter = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.IPolyFilter;
	using IPolyFilterFunction = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction;
	using MokuFilterOperator = dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator;
	using MokuConditionDataCell = dramevel.ip.bi.bics.poly.provider.feat.condition.qv.MokuConditionDataCell;
	using MokuFilterFunctionBetween = dramevel.ip.bi.bics.poly.provider.conn.request.filter.function.MokuFilterFunctionBetween;
	using MokuFilterFunctionCompare = dramevel.ip.bi.bics.poly.provider.conn.request.filter.function.MokuFilterFunctionCompare;
	using Double = java.lang.Double;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;



	public sealed class MokuFilterFactory : java.lang.Enum
	{
		/// <summary>
		/// The only constant, named INSTANCE with ordinal 0; allValues holds just this one element.
		/// </summary>
		private static readonly MokuFilterFactory instance = new MokuFilterFactory("INSTANCE", 0);

		private static readonly MokuFilterFactory[] allValues = new MokuFilterFactory[] { instance };

		private MokuFilterFactory(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static MokuFilterFactory INSTANCE
		{
			get
			{
				return instance;
			}
		}

		public static MokuFilterFactory[] values()
		{
			// A clone is returned so callers cannot replace the element in the shared allValues
			// array.
			return (MokuFilterFactory[])allValues.Clone();
		}

		public static MokuFilterFactory valueOf(string s)
		{
			// This delegates to java.lang.Enum.valueOf for this class, so only the string INSTANCE
			// matches; any other name makes that library call throw.
			return (MokuFilterFactory)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFilterFactory).TypeHandle), s);
		}

		/// <summary>
		/// The exclusion flag is passed straight through to the private newFilter. The function it
		/// builds is then combined with the presentation, hierarchy filtering option and hierarchy,
		/// none of which affect which function type is chosen.
		/// </summary>
		public MokuFilterWithPresentation newFilterWithPresentation(dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator filterOperator, object low, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, object high, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, bool isExclude, dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation presentation, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchyFilteringOption, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
		  bool isExcludeAsInt = isExclude ? true : false;
		  return new MokuFilterWithPresentation(this.newFilter(filterOperator, low, lowSelectionType, high, highSelectionType, isExcludeAsInt), presentation, hierarchyFilteringOption, hierarchy);
		}
		private IPolyFilterFunction newFilter(dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator filterOperator, object low, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, object high, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, bool isExclude)
		{
		  bool isExcludeAsInt = isExclude ? true : false;

		  // For these operators the high value and its selection type are ignored; only low, its
		  // selection type, the operator and the exclusion flag reach the compare function.
		  if (filterOperator == MokuFilterOperator.TOP
			  || filterOperator == MokuFilterOperator.BOTTOM
			  || filterOperator == MokuFilterOperator.EQUAL
			  || filterOperator == MokuFilterOperator.NOT_EQUAL
			  || filterOperator == MokuFilterOperator.LESS_THAN
			  || filterOperator == MokuFilterOperator.LESS_EQUAL
			  || filterOperator == MokuFilterOperator.GREATER_THAN
			  || filterOperator == MokuFilterOperator.GREATER_EQUAL)
		  {
			return new MokuFilterFunctionCompare(low, lowSelectionType, filterOperator, isExcludeAsInt);
		  }

		  if (filterOperator == MokuFilterOperator.BETWEEN
			  || filterOperator == MokuFilterOperator.NOT_BETWEEN)
		  {
			// Between and not-between keep both bounds and both selection types, so for example
			// low 10 and high 20 give a function over that range.
			return new MokuFilterFunctionBetween(low, lowSelectionType, high, highSelectionType, filterOperator, isExcludeAsInt);
		  }

		  if (filterOperator == MokuFilterOperator.CONTAINS_PATTERN
			  || filterOperator == MokuFilterOperator.NOT_CONTAINS_PATTERN)
		  {
			// The pattern is always built from a string: a null low value becomes an empty string,
			// and any other value uses its ToString text. The high value is not used.
			return MokuFilterPatternFactory.INSTANCE.newStringPattern(low == null ? "" : low.ToString(), lowSelectionType, filterOperator, isExcludeAsInt);
		  }

		  // Any operator outside the twelve listed above ends here, with its name in the exception
		  // message.
		  throw new UnsupportedOperationException(filterOperator.name() + " is not supported");
		}

		public IPolyFilter newFilter(MokuConditionDataCell dataCell)
		{
		  NumberOperator numberOperator = dataCell.getOperator();
		  // The data cell's number operator is mapped through MokuFilterOperator.of, both bounds
		  // are boxed as java.lang.Double, the selection types are null and exclusion is false. If
		  // the mapped operator is a compare operator, the high value is dropped; for example, low
		  // 5 and high 9 keep only 5.0.
		  return new MokuFilter(this.newFilter(MokuFilterOperator.of(numberOperator), Double.valueOf(dataCell.getLowValue()), null, Double.valueOf(dataCell.getHighValue()), null, false));
		}
	}

}
