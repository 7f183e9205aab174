/*
 * Concrete natural tuple element that simply returns the element passed at construction. The
 * element is not null-checked and does not affect equality, which the base decides by the
 * characteristic.
 */
using java;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public class TdTupleElementNaturalBaseDelegatable : TdTupleElementNaturalBase
	{
		private ITdTupleElementNatural element;

		internal TdTupleElementNaturalBaseDelegatable(ITdCharacteristicNatural characteristic, ITdTupleElementNatural element)
			: base(characteristic)
		{
			this.element = element;
		}

		public override ITdTupleElementNatural getElement()
		{
			return element;
		}
	}
}
