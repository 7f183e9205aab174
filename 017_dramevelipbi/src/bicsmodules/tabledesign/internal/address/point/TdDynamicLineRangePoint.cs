/*
 * Describes a point address formed by one primary line and a separated area of the table. The
 * primary line is fixed at construction. The secondary line is worked out on each call from the
 * primary line's axis: it is a static range over the area on the opposite axis, or null when the
 * primary line reports no axis. Context, parent operations and address type all come from the
 * primary line. serializeAddress writes the point type, a nested ADDRESS node holding the primary
 * line, and an AREA element, in a shape meant to be read back through
 * TdAddressDeserializer.DYNAMIC_LINE_RANGE_POINT.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point {
    /// <summary>
    /// Generic arguments of the base class: the primary line is an ITdLineAddress and the secondary
    /// line is a TdStaticLineRangeAddress.
    /// </summary>
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/AbstractBaseTdPointAddress<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/range/TdStaticLineRangeAddress;>;")]
    public class TdDynamicLineRangePoint : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.AbstractBaseTdPointAddress {
        private readonly dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine;

        private readonly dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area;

        /// <summary>
        /// No null checks are made here. A null primaryLine makes getSecondaryLine, getContext,
        /// serializeAddress, getParentOperations and getAddressType fail when they dereference it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 169, 104, 103, 103 })]
        public TdDynamicLineRangePoint(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area) {
            this.primaryLine = primaryLine;
            this.area = area;
        }
        
        /// <summary>
        /// Used only by serializeAddress, to tag the written node with this point's type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(63)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType getPointAddressType() {
            return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType.DYNAMIC_lINE_RANGE_POINT;
        }
        
        /// <summary>
        /// The matrix information is ignored, because the primary line never changes after
        /// construction.
        /// </summary>
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getPrimaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation) {
            return this.primaryLine;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 109, 102, 130 })]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getSecondaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation) {
            // The axis depends on the matrix information passed in, so the secondary line can
            // differ from one matrix to another.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis primaryAxis = this.primaryLine.getAxis(matrixInformation);
            if (primaryAxis == null) {
                return null;
            }
            // A primary line on axis A yields a range over the area on A.opposite(). A new range
            // object is created on every call.
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range.TdStaticLineRangeAddress(this.area, primaryAxis.opposite());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 30, 102, 104, 127, 9 })]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager) {
            // The new context starts empty and is then filled with the primary line's context
            // elements. The false flag is passed unchanged to TdContextPoint.
            java.util.ArrayList contextElements = new java.util.ArrayList();
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint result = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint(contextElements, false);
            // Gets the primary line using the matrix information from the manager's engine and
            // copies its context elements in with addAll.
            result.getContextElements().addAll((java.util.Collection)this.getPrimaryLine(tableDesignManager.getEngine().getMatrixInformation()).getContext(tableDesignManager).getContextElements());
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(48)]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod() {
            // Names the deserializer constant that pairs with the layout written by
            // serializeAddress.
            return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.DYNAMIC_LINE_RANGE_POINT;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 3, 123, 107, 117, 108, 102, 155 })]
        public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter) {
            // The type attribute is written first, while the writer is still on this point's own
            // node.
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), this.getPointAddressType().ToString());
            // After addNode the writer is on the new ADDRESS node. The LINE_ADDRESS attribute and
            // the primary line's own output therefore land inside ADDRESS.
            domWriter.addNode("ADDRESS");
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), "LINE_ADDRESS");
            this.primaryLine.serializeAddress(domWriter);
            // Closes ADDRESS, so the AREA element is written beside it and not inside it.
            domWriter.nodeCompleted();
            // The area is stored as its ToString text.
            domWriter.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.AREA.ToString(), this.area.ToString());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 18, 102, 114 })]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
        public override java.util.List getParentOperations() {
            // Returns a fresh list, so callers can change it without touching the primary line's
            // list.
            java.util.ArrayList parentOperations = new java.util.ArrayList();
            parentOperations.addAll((java.util.Collection)this.primaryLine.getParentOperations());
            return parentOperations;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(75)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType getAddressType() {
            // The address type comes from the primary line's line address type, not from this
            // point's own type.
            return this.primaryLine.getLineAddressType().getAddressType();
        }
        
        /// <summary>
        /// Only delegates to getSecondaryLine, so the result is the same, including null when the
        /// primary line has no axis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSig("getSecondaryLine", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTable(1)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress __ne4c4bef504760f891d443f40(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi) {
            return this.getSecondaryLine(imi);
        }
    }
}
