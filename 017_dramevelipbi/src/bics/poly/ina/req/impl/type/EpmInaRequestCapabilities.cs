/*
 * One enum constant of InaRequestCapabilities that fills the inherited baseCapabilities set with a
 * fixed list of capability types when it is built. It also supplies extra capabilities that depend
 * on which capabilities are already present. The base constructor gets the constant's name and
 * ordinal, plus a null third argument. newConditionalCapabilities builds a fresh set and does not
 * change the set it is given.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[InnerClass(null, Modifiers.Enum)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", null, null)]
	[SourceFile("InaRequestCapabilities.java")]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	internal sealed class EpmInaRequestCapabilities : InaRequestCapabilities
	{
		[LineNumberTable(new byte[] { 1, 139, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 241, 47 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EpmInaRequestCapabilities(string name, int ordinal)
			: base(name, ordinal, (InaRequestCapabilities)null)
		{
			// Sixteen capability types are added, one after another; adding one that is already in
			// the set adds nothing new.
			baseCapabilities.add(InaCapabilityType.CAPABILITY_IS_VIRTUAL_DESCRIPTION);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_META_DATA_DIM_GROUP);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_META_DATA_DIM_OTHERS);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_META_DATA_SEMANTIC_TYPE);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_META_DATA__IS_MODELED);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_HIERARCHY_STRUCTURE);
			baseCapabilities.add(InaCapabilityType.TECHNICAL_AXIS);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_HIERARCHY_TEXT_NAME);
			baseCapabilities.add(InaCapabilityType.ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS);
			baseCapabilities.add(InaCapabilityType.CUSTOM_DIMENSION_FILTER_CAPABILITIES);
			baseCapabilities.add(InaCapabilityType.CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME);
			baseCapabilities.add(InaCapabilityType.METADATA_DIMENSION_CAN_BE_AGGREGATED);
			baseCapabilities.add(InaCapabilityType.EPM_VERSION);
			baseCapabilities.add(InaCapabilityType.ACCOUNT_DIMENSION);
			baseCapabilities.add(InaCapabilityType.EPM_VERSION_DIMENSION);
			GC.KeepAlive(this);

		}

		[LineNumberTable(new byte[] { 23, 102, 112, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		protected internal override Set newConditionalCapabilities(Set capabilities)
		{
			// A new set is returned on each call, so callers can change it without touching the
			// input.
			HashSet hashSet = new HashSet();
			// Only the trapezoid filter capability triggers an addition. For example,
			// {CAPABILITY_HIERARCHY_TRAPEZOID_FILTER, TECHNICAL_AXIS} gives
			// {CAPABILITY_UNIQUE_ATTRIBUTE_NAMES}. An input without it, even an empty one, gives
			// an empty set.
			if (capabilities.contains(InaCapabilityType.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER))
			{
				hashSet.add(InaCapabilityType.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
			}
			return hashSet;
		}
	}
}
