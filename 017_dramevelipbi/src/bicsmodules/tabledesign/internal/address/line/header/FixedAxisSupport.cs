/*
 * Describes a table-design header line address that is fixed to one axis. getAxis ignores its
 * matrix information and returns the axis given at construction. serializeAddress adds a type
 * attribute and an AXIS element to whatever node the caller has open, without opening or closing a
 * node itself.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;

#pragma warning disable 1591

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header
{
	[SourceFile("TdHeaderLine.java")]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.header.TdHeaderLine", "getFixedAxis", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.ITdAxisSupport;")]
	[Implements(new string[]
	{
	    "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.ITdAxisSupport"
	})]
	[Modifiers(Modifiers.Super)]
	[InnerClass(null, 0)]
	internal sealed class FixedAxisSupport : java.lang.Object, ITdAxisSupport
	{
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private readonly TdAxis val_axis;
		
		[LineNumberTable(31)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FixedAxisSupport(TdAxis axis)
		{
			this.val_axis = axis;
		}
		
		// The matrix information is ignored, so the result is the same fixed axis even for null.
		public TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			return this.val_axis;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 181, 122, 123
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void serializeAddress(IDomWriter domWriter)
		{
			// Marks the address as a header-line anchor, writing the attribute name and value as
			// enum names through ToString.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), TdLineAddressType.HEADERLINE_ANCHOR.ToString());
			// The axis is written as text through its ToString.
			domWriter.addElement(TdAddressDeserializer.TdDomElements.AXIS.ToString(), ((object)this.val_axis).ToString());
		}
	}
}

#pragma warning restore 1591
