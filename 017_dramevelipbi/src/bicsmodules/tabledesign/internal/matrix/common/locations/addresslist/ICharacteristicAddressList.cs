/*
 * Declares a characteristic-only address list that can build a full AddressList from a map of axis
 * tuples. Characteristic lookups from IBaseAddressList are available first, and tuple lookups are
 * added once the tuples for each axis are supplied.
 */
using java;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{
    [Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IBaseAddressList<TT;>;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IBaseAddressList" })]
	public interface ICharacteristicAddressList : IBaseAddressList
    {
        // Per the Signature attribute, the map is keyed by TdAxis with ITdRsAxisTuple arrays as
        // values, and the result keeps the same characteristic type T. The raw Map here does not
        // check either type.
        [Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/AddressList<TT;>;")]
        AddressList createAddressList(Map m);
	}
}
