/*
 * Merges the characteristic and tuple collection contracts into one type. It also declares
 * getCharacteristicsOnQueryView, which neither ICharacteristicCollection nor ITupleCollection has.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ICharacteristicCollection", "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ITupleCollection" })]
	public interface IAddressCollections : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection
	{
		// A raw List whose elements are ITdCharacteristicNatural, per the attribute, so callers
		// cast each entry.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristicsOnQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
	}
}
