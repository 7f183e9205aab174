using System;
using System.Collections.Generic;
using System.Text;

using java;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using Boolean = System.Boolean;
using String = System.String;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation {
    /// <summary>
    /// Used for single and characteristic values
    /// </summary>
    /// <seealso cref= TdAddressNatural </seealso>
    /// <seealso cref= TdAddressTupleNatural </seealso>
    /// @param <T> type of address element </param>
    public abstract class TdOperationAddLine : TdOperation, ITdOperationAddLine {
        /// <summary>
        /// Set to 1 and never reassigned.
        /// </summary>
        private readonly int priority = 1;
        private readonly TdPosition position;
        private TdContext context;

        public abstract TdLineAddressType getLineAddressType();

        /// <returns> Returns a immutable {@link dramevel.ip.bi.bicsmodules.tabledesign.api.TableDesignOperationAddLine} for this operation. </returns>
        TableDesignOperationAddLine ITdOperationAddLine.toTableDesignOperation(TableDesignManager tdm) {
            // Narrows the base result for the interface; throws InvalidCastException if the base
            // returns a different operation type.
            return (TableDesignOperationAddLine) toTableDesignOperation(tdm);
        }

        /// <summary>
        /// Checks whether it is allowed or not to calculate an corresponding (result) point address of this axis address.
        /// </summary>
        /// <returns> true if it is allowed to convert else false </returns>
        public abstract bool allowsConversionToPoint();

        public abstract TdAxis getAxis(IMatrixInformation matrixInformation);

        public abstract TdAddressDeserializer deserializationMethod();

        public abstract TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine);

        public abstract ITdPointAddress toPoint(IMatrixInformation matrixInformation);

        public abstract LocationOfVirtualObjects activateLocation(TdEngineVirtualBase engine);

        /// <returns> Returns the address of this operation. </returns>
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddress() {
            // The constructors take the address as an ITdElementNatural, so the cast holds for the
            // address given at construction.
            return (ITdElementNatural) base.getAddress();
        }

        /// <summary>
        /// Explicit interface member that exposes the same address with the narrower type.
        /// </summary>
        ITdElementNatural ITdOperationAddLine.getAddress() {
            return (ITdElementNatural) getAddress();
        }

        public virtual TdPosition getPosition() {
            return position;
        }

        /// <summary>
        /// Create a new Add{Type}AddressOperation
        /// 
        /// </summary>
        /// <param name="uuid">     used for user management </param>
        /// <param name="address">  describes which element shall be added </param>
        /// <param name="position"> where the element shall be inserted </param>
        protected internal TdOperationAddLine(UUID uuid, ITdElementNatural address, TdPosition position) : base(uuid, address) {
            // The base constructor has already run with this address, so a null address reaches
            // the base before this check rejects it. A null position is never stored.
            if (address == null || position == null) {
                throw new java.lang.IllegalArgumentException();
            }
            this.position = position;
        }

        public override String ToString() {
            // Produces "<position> <address>". getContext uses it as the label of its context
            // element.
            return new java.lang.StringBuilder(java.lang.String.valueOf(getPosition().ToString())).append(" ").append(getAddress().ToString()).ToString();
        }

        public virtual ITableDesignContext getContext(TableDesignManager tableDesignManager) {
            // Built on the first call and then reused. A later call with a different manager still
            // returns the context built from the first one.
            if (context == null) {
                // The label and the wrapped table design operation are fixed at the first call.
                TdContextElement @base = new TdContextElement(ToString(), null, null, ((ITdOperationAddLine)this).toTableDesignOperation(tableDesignManager), TdContextType.ADD_LINE_OPERATION);
                ArrayList elements = new ArrayList();
                elements.add(@base);
                context = new TdContext(elements);
            }
            return context;
        }

        /// <param name="address">  describes which element shall be added </param>
        /// <param name="position"> where the element shall be inserted </param>
        internal TdOperationAddLine(ITdElementNatural address, TdPosition position) : this(UUID.randomUUID(), address, position) {
        }

        protected internal override bool isVisible(TdMxGridMatrixEngine engine) {
            return engine.isVisible(this);
        }

        public virtual TdOperationAddLine getOperation() {
            return this;
        }

        public virtual List getParentOperations() {
            // A new list on each call, always holding only this operation.
            ArrayList @base = new ArrayList();
            @base.add(this);
            return @base;
        }

        public virtual Boolean isPresent(TdMxGridMatrixEngine engine) {
            return engine.isPresent(this);
        }

        public virtual TdAddressType getAddressType() {
            return getLineAddressType().getAddressType();
        }

        public override void serializeOperation(IDomWriter domWriter, String name) {
            // The position element is written after whatever the base writes under the same node.
            base.serializeOperation(domWriter, name);
            domWriter.addElement(TdAddressDeserializer.TdDomElements.POSITION.ToString(), position.ToString());
        }

        public virtual void serializeAddress(IDomWriter domWriter) {
            // Writes the operation id and line address type as attributes of the current node.
            domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), getId().ToString());
            domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
        }
    }

}
