/*
 * Base class for line addresses fixed to one line number on one axis. Subclasses supply the line
 * address type and the deserializer. This class derives the context, the axis, the serialized form
 * and the line location from the two values stored by the constructor. A static address has no
 * parent operations. Its context is one element named by ToString() and typed by the line address
 * type.
 */
using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using IKVM.Attributes;


namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
	public abstract class AbstractStaticLineAddress : AbstractTdLineAddress
    {
		[LineNumberTable(new byte[]{159, 167, 104, 103, 103})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal AbstractStaticLineAddress(int lineAddressNumber, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
        {
            // The number and the axis are stored as given, with no range check, and the fields are
            // never reassigned.
            this.lineAddressNumber = lineAddressNumber;
            this.axis = axis;
        }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
        [LineNumberTable((ushort)32)]
        public override List getParentOperations()
        {
            // A static line has no parent add-line operations, so this returns the shared
            // immutable empty list.
            return Collections.emptyList();
        }
		
		[LineNumberTable(new byte[]{159, 179, 122, 102, 104})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext getContext(TableDesignManager tableDesignManager)
        {
            // Only the name, taken from ToString(), and the context type from getLineAddressType()
            // are filled in. The characteristic, member and add-line operation are passed as null.
            TdContextElement tdContextElement = new TdContextElement(ToString(), default(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic), default(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember), default(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine), getLineAddressType().getContextType());
            List contextElements = new ArrayList();
            contextElements.add((object) tdContextElement);
            // The context wraps a one-element list holding that single element.
            return new TdContext(contextElements);
        }
		
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(IMatrixInformation matrixInformation)
        {
            // The axis is the one fixed at construction, regardless of the matrix information
            // passed in.
            return axis;
        }
		
		[LineNumberTable(new byte[]{0, 123, 123})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            // Writes the address type as a node attribute, then the line number as a child
            // element. For example RowStaticLineAddress(3) writes getLineAddressType().ToString()
            // for STATIC_ROW and an element holding "3".
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
            domWriter.addElement(TdAddressDeserializer.TdDomElements.LINE_ADDRESS_NUMBER.ToString(), Integer.ToString(lineAddressNumber));
        }
		
		[LineNumberTable((ushort)56)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
        {
            // The location is built purely from the stored number and axis, so it does not depend
            // on the engine's state.
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(lineAddressNumber, axis);
        }

        /// <summary>
        /// Written by serializeAddress and used as the start of the line location.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int lineAddressNumber;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis;
    }
}
