/*
 * Static line address on the column axis of a table design. It takes its number from the
 * constructor and fixes the axis to COLUMNS. Both its address type and its deserializer are
 * STATIC_COLUMN.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;

	public class ColumnStaticLineAddress : AbstractStaticLineAddress
	{
		[LineNumberTable(new byte[]{159, 152, 108})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColumnStaticLineAddress(int lineAddressNumber) : base(lineAddressNumber, TdAxis.COLUMNS)
		{
		}

		/// <summary>
		/// Pairs with deserializationMethod below; both report the static column kind.
		/// </summary>
		[LineNumberTable(15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.STATIC_COLUMN;
		}

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.STATIC_COLUMN;
		}
	}

}
#pragma warning restore 1591
