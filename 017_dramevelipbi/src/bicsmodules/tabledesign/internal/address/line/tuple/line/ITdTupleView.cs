/*
 * Gives read access to one tuple on a TdAxis. It exposes the natural elements by characteristic or
 * by int position, the last natural element, a virtual element and the list of characteristics.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	public interface ITdTupleView
	{
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getLastNaturalTupleElement();
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement();
		/// <summary>
		/// Returns the general ITdTupleElement, while getNaturalTupleElement with the same argument
		/// returns the natural subtype.
		/// </summary>
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement getTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getNaturalTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		/// <summary>
		/// Positional overload, as an alternative to the characteristic-based lookup above.
		/// </summary>
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getNaturalTupleElement(int i);
		
		/// <summary>
		/// A raw List whose elements are ITdCharacteristicNatural, per the attribute, so cast each
		/// entry on read.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristics();
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getTdAxis();
	}
}
