/*
 * Specializes the add-line operation for tuple addresses: both constructors accept only
 * virtualisable tuple addresses and pass them, with the position, to the base add-line operation.
 * The operation also serves as its own virtual tuple element. Point conversion wraps it in a
 * dynamic virtual point, and the element accessors return the operation itself or an empty map.
 * Subclasses supply the characteristic, the required characteristics and the base class's
 * remaining abstract members.
 */
using System;
 
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using java;
using java.util;
using Boolean = System.Boolean;


namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation {
    public abstract class TdOperationAddLineTuple : TdOperationAddLine, ITdVirtualTupleElement {
        public abstract ITdCharacteristicNatural getCharacteristic(IMatrixInformation matrixInformation);

        public abstract Set getRequiredCharacteristics();

        protected internal TdOperationAddLineTuple(UUID uuid, ITdVirtualisableTuple address, TdPosition position) : base(uuid, address, position) {
        }

        /// <param name="address">  describes which element shall be added </param>
        /// <param name="position"> where the element shall be inserted </param>
        public TdOperationAddLineTuple(ITdVirtualisableTuple address, TdPosition position) : base(address, position) {
        }

        /// <summary>
        /// The default returns the given container itself, not a copy, so a caller gets the same
        /// object back unless a subclass overrides this.
        /// </summary>
        public virtual TdLineRangeContainer adjustLineLocation(ITdLineAddress lineAddress, TdLineRangeContainer otherLineContainer, TdMxGridMatrixEngine engine) {
            // nothing happens here usually, i.e. the line location object will not be changed
            return otherLineContainer;
        }

        /// <summary>
        /// Returns null, not an empty container, so a caller reading the span has to treat null as
        /// having no span.
        /// </summary>
        public virtual TdLineRangeContainer getSpan(TdLineRangeContainer otherLineContainer, TdMxGridMatrixEngine engine) {
            // a virtual tuple element won't create a span range
            return null;
        }

        /// <summary>
        /// The matrix information is not used; the point is built from this operation alone.
        /// </summary>
        public override ITdPointAddress toPoint(IMatrixInformation matrixInformation) {
            return new TdDynamicVirtualTupleElementPoint(this);
        }

        /// <summary>
        /// A virtual tuple element has no natural elements, so the map is always empty.
        /// </summary>
        public virtual Map getNaturalElements() {
            return Collections.emptyMap();
        }

        /// <summary>
        /// The operation is the virtual element it adds, so it returns itself.
        /// </summary>
        public virtual ITdVirtualTupleElement getVirtualElement() {
            return this;
        }
    }

}
