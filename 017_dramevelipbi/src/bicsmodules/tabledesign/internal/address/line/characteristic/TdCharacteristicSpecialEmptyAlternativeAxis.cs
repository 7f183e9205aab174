/*
 * Marks a table-design characteristic line address of the empty alternative axis kind.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	internal sealed class TdCharacteristicSpecialEmptyAlternativeAxis : TdCharacteristicSpecial
	{
		/// <summary>
		/// Passes name and ordinal through unchanged and null as the base constructor's third
		/// argument.
		/// </summary>
		internal TdCharacteristicSpecialEmptyAlternativeAxis(string name, int ordinal)
			: base(name, ordinal, null)
		{
		}

		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS;
		}
	}
}
