/*
 * Declares a read-only address list that adds tuple lookups to the characteristic lookups of
 * IBaseAddressList. On a given axis it resolves result-set axis tuples by matrix index or by
 * matrix point, and it reports the tuple cell count. createModifiableList yields the writable
 * IAddressListModifiable form.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{

	/// <summary>
	/// The Signature attribute keeps the Java generic parameter T, bounded by ITdCharacteristic,
	/// which the C# interface does not carry.
	/// </summary>
	[Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IBaseAddressList<TT;>;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IBaseAddressList" })]
	public interface IAddressList : IBaseAddressList
	{
		int getTupleCellCount(TdAxis ta);
		ITdRsAxisTuple getTupleLineWithMxIndex(TdAxis ta, int i);
		ITdRsAxisTuple getTupleLineWithMxPoint(TdAxis ta, TdPoint tp);
		IAddressListModifiable createModifiableList();
	}
}
