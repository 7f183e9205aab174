/*
 * Combines the address-list contracts with the characteristic and tuple collections. On top of
 * these it adds index lookups, presentation presence, scaling-factor detection for a TdPoint and
 * result characteristics for a TdTupleElementResult. IMatrixInformation.getAddressLocations hands
 * out this type. The HashSet returned by getResultCharacteristics carries no element type, unlike
 * the attributed lists.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	/// <summary>
	/// The second attribute fixes the type argument of IAddressList to ITdCharacteristicNatural.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IAddressList", "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ICharacteristicCollection", "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.ITupleCollection" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IAddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/ICharacteristicCollection;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/ITupleCollection;")]
	public interface IAddressLocations : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressList, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IBaseAddressList, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection
	{
		// getCharacteristsicIndex is overloaded: this one takes a characteristic, and the one
		// below takes a natural tuple element. ICharacteristicCollectionInternal declares a
		// similarly named getCharacteristicIndex, which is a separate member.
		int getCharacteristsicIndex(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		global::java.util.List getCharacteristicsOnQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		// Returns the result characteristics spanned by the given result tuple element.
		global::java.util.HashSet getResultCharacteristics(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult resultElement);
		
		bool isScalingFactorElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
		int getCharacteristsicIndex(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural itten);
		// Repeats ICharacteristicCollection.isPresent for presentation addresses. The isPresent
		// overloads for characteristics and tuple elements come from the base interfaces.
		bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress itpa);
	}
}
