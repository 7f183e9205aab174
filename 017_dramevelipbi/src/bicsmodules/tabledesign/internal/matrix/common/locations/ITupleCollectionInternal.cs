/*
 * Adds two members to ITupleCollection: one builds an AddressList typed on
 * ITdCharacteristicNatural from an ICharacteristicCollectionInternal, and one looks up result
 * characteristics. IAddressLocations declares that lookup with the same signature. A tuple
 * collection therefore needs a characteristic collection handed in to produce its address list.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ITupleCollection" })]
	public interface ITupleCollectionInternal : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection
	{
		// The returned AddressList is raw in C#, and its type argument is recorded only in the
		// attribute.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/ICharacteristicCollectionInternal;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/AddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.AddressList createAddressList(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollectionInternal icci);
		// Returns the result characteristics spanned by the given result tuple element.
		global::java.util.HashSet getResultCharacteristics(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult resultElement);
	}
}
