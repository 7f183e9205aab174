/*
 * Extends IAddressList with a lookup of axis tuples by result-set index, next to the matrix index
 * and point lookups it inherits, and with addLines, which takes its lines from a
 * VirtualObjectLocationMerger.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{

	/// <summary>
	/// Per the Signature attribute, this is IAddressList with ITdCharacteristic fixed as its
	/// element type.
	/// </summary>
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IAddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IAddressList" })]
	public interface IAddressListModifiable : IAddressList,IBaseAddressList
	{
		ITdRsAxisTuple getTupleLineWithRsIndex(TdAxis ta, int i);
		void addLines(VirtualObjectLocationMerger volm);
	}
}
