/*
 * Declares the per-axis lookups shared by IAddressList and ICharacteristicAddressList. These are
 * characteristic lines by index or by matrix point, a presentation line by point, the whole
 * characteristic array, the last natural characteristic and a fixed count. Every method takes a
 * TdAxis, so each axis is answered separately.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{
	/// <summary>
	/// T is bounded by ITdCharacteristic in the Java signature, and the methods below return that
	/// bound wherever the signature says T.
	/// </summary>
	[Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>Ljava/lang/Object;")]
    public interface IBaseAddressList
    {
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)TT;")]
        ITdCharacteristic getLastNaturalCharacteristic(TdAxis ta); 
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;I)TT;")]
        ITdCharacteristic getCharacteristicLine(TdAxis ta, int i); 
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;)TT;")]
        ITdCharacteristic getCharacteristicLine(TdAxis ta, TdPoint tp);
        ITdPresentationAddress getPresentationLine(TdAxis ta, TdPoint tp); 
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)[TT;")]
        ITdCharacteristic[] getCharacteristics(TdAxis ta);
        int getFixedCount(TdAxis ta);
    }
}
