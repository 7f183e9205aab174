/*
 * Immutable base holding one filter condition: low and high values with their selection types, an
 * exclude flag, a hierarchy id and a hierarchical filtering option, each returned as given. Only
 * the operator is transformed: the constructor maps the generic filter operator into an
 * InaCompareOperatorType through InaCompareOperatorType.of, using the selection capability, and
 * keeps just the mapped value, not the capability. Subclasses such as InaFilterBetween decide
 * which values of their source filter go into low and high.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilter" })]
	public abstract class AbstractInaFilter : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilter
	{
		// Untyped; nothing in this class checks that low and high share a type or are in order.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private object low;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private object high;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaCompareOperatorType @operator;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private bool excluding;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string hierarchyId;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchicalFilteringOption;

		[LineNumberTable(new byte[] {
			159, 136, 163, 104, 103, 103, 103, 104, 111, 103,
			104, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractInaFilter(object low, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, object high, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator @operator, bool isExcluding, string hierarchyId, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchicalFilteringOption, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability)
		{
			// Goes through an int and back, so excluding ends up equal to isExcluding.
			int excludes = (isExcluding ? 1 : 0);
			this.low = low;
			this.lowSelectionType = lowSelectionType;
			this.high = high;
			this.highSelectionType = highSelectionType;
			// Mapped once, here; getOperator returns this mapped type, never the
			// IPolyFilterOperator passed in.
			this.@operator = dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaCompareOperatorType.of(@operator, inaSelectionCapability);
			excluding = excludes != 0;
			this.hierarchyId = hierarchyId;
			this.hierarchicalFilteringOption = hierarchicalFilteringOption;
		}

		public virtual object getLow()
		{
			return low;
		}

		public virtual dramevel.ip.bi.bics.poly.api.types.PolySelectionType getLowSelectionType()
		{
			return lowSelectionType;
		}

		public virtual object getHigh()
		{
			return high;
		}

		public virtual dramevel.ip.bi.bics.poly.api.types.PolySelectionType getHighSelectionType()
		{
			return highSelectionType;
		}

		public virtual dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaCompareOperatorType getOperator()
		{
			return @operator;
		}

		public virtual bool isExcluding()
		{
			return excluding;
		}

		public virtual string getHierarchyId()
		{
			return hierarchyId;
		}

		public virtual dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption getHierarchicalFilteringOption()
		{
			return hierarchicalFilteringOption;
		}
	}
}
