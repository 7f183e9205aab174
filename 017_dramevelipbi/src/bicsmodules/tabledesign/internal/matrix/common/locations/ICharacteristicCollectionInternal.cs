/*
 * Adds to ICharacteristicCollection a per-axis characteristic list, a characteristic index lookup,
 * access to the underlying ICharacteristicAddressList and a per-axis fixed count.
 * ITupleCollectionInternal.createAddressList takes this type as its input, so the two internal
 * collections work as a pair.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ICharacteristicCollection" })]
	public interface ICharacteristicCollectionInternal : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection
	{
		// A raw List of ITdCharacteristicNatural, per the attribute.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristicView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		int getCharacteristicIndex(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		
		// Returns an ICharacteristicAddressList whose type argument is ITdCharacteristicNatural,
		// per the attribute.
		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/ICharacteristicAddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.ICharacteristicAddressList getCharacteristicList();
		int getFixedCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
	}
}
