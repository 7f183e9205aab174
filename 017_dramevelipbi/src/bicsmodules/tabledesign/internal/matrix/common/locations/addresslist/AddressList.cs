/*
 * Extends the characteristic address list with one array of result set tuples per table axis, so a
 * matrix line number on an axis can be turned into the tuple shown on that line. Line numbers
 * count the fixed lines of the axis first, so lookups subtract getFixedCount before indexing the
 * array. createModifiableList hands all stored maps and the matrix information to
 * AddressListModifiable. The interface form of that call goes through __n03667095792f28e33862a56c
 * to the virtual method, so an override in a subclass is also what interface callers get.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist {
    [global::IKVM.Attributes.ImplementsAttribute(new String[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IAddressList" })]
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/CharacteristicAddressList<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IAddressList<TT;>;")]
    public class AddressList : CharacteristicAddressList, IAddressList, IBaseAddressList {
        // Maps each axis to its tuple array; it is stored as passed, not copied, and read through
        // the tupleViews property.
        internal global::java.util.Map tupleViewsMap;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 159, 109, 104 })]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[TT;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;+TT;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/ITdPresentationAddress;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)V")]
        public AddressList(global::java.util.Map characteristicLines, global::java.util.Map lastNaturalCharacteristic, global::java.util.Map presentationLines, global::java.util.Map tupleViews, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
            : base(characteristicLines, lastNaturalCharacteristic, presentationLines, matrixInformation) {
            tupleViewsMap = tupleViews;
        }
        
        // Protected getter with an internal setter, so code in this assembly can replace the whole
        // map after construction.
        protected internal global::java.util.Map tupleViews {
            [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;")]
            [global::IKVM.Attributes.HideFromJavaAttribute]
            get {
                return tupleViewsMap;
            }
            
            internal set {
                tupleViewsMap = value;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(36)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleLineWithMxIndex(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int lineNumber) {
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[])tupleViews.@get(axis))[lineNumber - getFixedCount(axis)];
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(23)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.AddressListModifiable createModifiableList() {
            // Passes the current maps, including whatever tupleViews holds at call time, together
            // with the matrix information.
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.AddressListModifiable.newModifiableListViaCopies(characteristicLines, lastNaturalCharacteristic, presentationLines, tupleViews, matrixInformation);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 170, 102, 139 })]
        public virtual int getTupleCellCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
            // A null axis is rejected with NullPointerException before the map is consulted.
            if (axis == null) {
                throw global::java.lang.Throwable.__unmap(new global::java.lang.NullPointerException());
            }
            // Counts only the tuple lines of the axis, not its fixed lines.
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[])tupleViews.@get(axis)).Length;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(41)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleLineWithMxPoint(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) {
            // Uses the point's position on the given axis as the matrix line number, so the same
            // fixed-count offset applies.
            return getTupleLineWithMxIndex(axis, point.getPosition(axis));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSigAttribute("createModifiableList", "()Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addres" +
            "slist.IAddressListModifiable;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressListModifiable __n03667095792f28e33862a56c() {
            // Returns the result of the virtual createModifiableList, typed as the interface.
            return createModifiableList();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressListModifiable global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressList.createModifiableList() {
            // Routes interface calls through the method above to the virtual createModifiableList,
            // so subclass overrides apply here too.
            return __n03667095792f28e33862a56c();
        }
    }
}
