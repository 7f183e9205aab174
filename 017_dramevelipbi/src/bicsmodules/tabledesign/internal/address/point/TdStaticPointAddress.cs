/*
 * Defines a point fixed by a numeric column index and row index. The column static line is the
 * primary line and the row static line is the secondary line. getInstance builds one from two
 * non-negative numbers. The point kind and the deserializer are both the static point address
 * constants.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/AbstractTd" +
		"PointAddress<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line" +
		"/ColumnStaticLineAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/" +
		"address/line/RowStaticLineAddress;>;")]
	public class TdStaticPointAddress : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.AbstractTdPointAddress
	{
		/// <summary>
		/// The column line becomes the primary line, so getAxis and getAddressType on this point
		/// follow the column line.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 152, 104
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TdStaticPointAddress(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ColumnStaticLineAddress primaryLine, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress secondaryLine) : base(primaryLine, secondaryLine)
		{
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 156, 110, 130, 103, 103
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress getInstance(int x, int y)
		{
			// A negative index yields null instead of an exception. For example, getInstance(2,
			// -1) returns null, while getInstance(0, 0) returns a point.
			if((x < 0) || (y < 0))
			{
				return null;
			};
			// x always becomes the column line and y the row line. Swapping the arguments gives a
			// different point, which equals tells apart.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ColumnStaticLineAddress staticXAddress = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ColumnStaticLineAddress(x);
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress staticYAddress = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress(y);
			return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress(staticXAddress, staticYAddress);
		}

		[global::IKVM.Attributes.LineNumberTable(24)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
		{
			// Tells readers of a serialized address which deserializer rebuilds this kind of
			// point.
			return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.STATIC_POINT_ADDRESS;
		}

		[global::IKVM.Attributes.LineNumberTable(29)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType getPointAddressType()
		{
			// serializeAddress writes this value as the point's super_type attribute.
			return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType.STATIC_POINT_ADDRESS;
		}
	}
}
