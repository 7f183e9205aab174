/*
 * A static line address fixed to the rows axis. The constructor passes TdAxis.ROWS to the base
 * class together with the line number. The overrides report STATIC_ROW both as the line address
 * type and as the deserializer.
 */
using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using IKVM.Attributes;


namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	public class RowStaticLineAddress : AbstractStaticLineAddress
    {
		/// <summary>
		/// Only the line number is taken from the caller, while the axis is always ROWS.
		/// </summary>
		[LineNumberTable(new byte[]{159, 152, 108})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RowStaticLineAddress(int lineAddressNumber) : base(lineAddressNumber, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)
        {
        }
		
		[LineNumberTable((ushort)15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TdLineAddressType getLineAddressType()
        {
            // serializeAddress writes this value as the type attribute, and getContext uses it to
            // pick the context type.
            return TdLineAddressType.STATIC_ROW;
        }
		
		[LineNumberTable((ushort)20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override TdAddressDeserializer deserializationMethod()
        {
            // Kept as STATIC_ROW to match the type written by serializeAddress.
            return TdAddressDeserializer.STATIC_ROW;
        }
    }
}
