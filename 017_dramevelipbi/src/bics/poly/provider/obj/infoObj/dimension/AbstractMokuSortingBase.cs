/*
 * Provides the shared part of a sorting definition on one dimension: it keeps the dimension, an
 * optional direction and a sorting type, while subclasses supply the type list, current type and
 * presentation handling. Capability questions are answered by delegating to the dimension, which
 * also serves as the info object being sorted. The one-argument constructor leaves the direction
 * null, and it must be set to ascending or descending before getPolyDirection is called.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using Object = java.lang.Object;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting"
	})]
	public abstract class AbstractMokuSortingBase : java.lang.Object, IProviderSorting, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		[HideFromReflection]
		public abstract List getTypes();

		[HideFromReflection]
		public abstract Sorting.Type getType();

		[HideFromReflection]
		public abstract void setSortByMembersPresentation(IProviderInfoObject infoObject, Presentation presentation);

		[HideFromReflection]
		public abstract Presentation getPresentation();

		public virtual IMokuDimension getDimension()
		{
			return this.dimension;
		}

		[LineNumberTable(new byte[]
		{
			159,
			166,
			104,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMokuSortingBase(IMokuDimension dimension)
		{
			this.dimension = dimension;
			this.direction = null;
		}

		[LineNumberTable(new byte[]
		{
			159,
			171,
			104,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMokuSortingBase(IMokuDimension dimension, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			this.dimension = dimension;
			this.direction = direction;
		}

		// Answers from the dimension's capability list, so sorting supports exactly what its
		// dimension supports.
		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return this.getDimension().getSupportedCapabilities().contains(capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSupportedCapabilities()
		{
			return this.getDimension().getSupportedCapabilities();
		}

		// No attributes are offered; the returned empty list is immutable, so callers cannot add
		// to it.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getAttributes()
		{
			return global::java.util.Collections.emptyList();
		}

		// Only drillable info objects carry presentations; any other type, and null since the type
		// test fails for it, gives an empty immutable list.
		[LineNumberTable(new byte[]
		{
			1,
			107,
			142
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getPresentations(IProviderInfoObject infoObject)
		{
			bool isDrillable = infoObject is global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.AbstractMokuDrillable;
			List result;
			if (isDrillable)
			{
				result = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.AbstractMokuDrillable)infoObject).getPresentations();
			}
			else
			{
				result = global::java.util.Collections.emptyList();
			}
			return result;
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			return this.dimension;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection()
		{
			return this.direction;
		}

		// Maps the stored direction to the poly direction. Example: Direction.DESCENDING gives
		// PolySortingDirection.DESCENDING, while a null direction, as left by the one-argument
		// constructor, matches neither constant and reaches the exception.
		[LineNumberTable(new byte[]
		{
			22,
			112,
			134,
			112,
			134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolySortingDirection getPolyDirection()
		{
			bool isAscending = this.direction == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
			dramevel.ip.bi.bics.poly.api.types.PolySortingDirection result;
			if (isAscending)
			{
				result = global::dramevel.ip.bi.bics.poly.api.types.PolySortingDirection.ASCENDING;
			}
			else
			{
				bool isDescending = this.direction == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING;
				if (!isDescending)
				{
					throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException("Direction is not set"));
				}
				result = global::dramevel.ip.bi.bics.poly.api.types.PolySortingDirection.DESCENDING;
			}
			return result;
		}

		public virtual void setDirection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			this.direction = direction;
		}

		// Changes only the sorting type; dimension and direction stay as they are.
		[LineNumberTable(new byte[]
		{
			38,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSortBySelection()
		{
			this.sortingType = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuDimension dimension;

		// Null until set by the two-argument constructor or setDirection.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction;

		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type sortingType;
	}
}
