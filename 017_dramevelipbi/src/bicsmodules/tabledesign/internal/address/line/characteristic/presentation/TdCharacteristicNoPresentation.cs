/*
 * Address for a characteristic line shown with no presentation, typed CHARACTERISTIC_EMPTY and
 * returning a null presentation. It builds a one-element table-design context on the first request
 * and serializes its type together with the nested characteristic address, and it provides no
 * deserializer.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation
{
    public class TdCharacteristicNoPresentation : AbstractTdPresentationAddress
    {
        /// <summary>
        /// This override sets the context type name and the serialized type attribute used below.
        /// </summary>
        [LineNumberTable(63)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY;
        }
        [LineNumberTable(new byte[] { 159, 168, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdCharacteristicNoPresentation(ITdCharacteristicNatural naturalCharacteristic)
            : base(naturalCharacteristic)
        {
        }
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
        {
            return null;
        }
        /// <summary>
        /// Built on the first call and cached, so later calls return the same context and ignore
        /// the manager they pass in. The single element carries the context type name, the
        /// query-view characteristic, and no member or add-line operation.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 178, 107, 127, 21, 102, 104, 140 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            if (this.context == null)
            {
                TdContextElement element = new TdContextElement(getLineAddressType().getContextType().name(), getCharacteristic().getQvCharacteristic(tableDesignManager.getQueryView()), (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)null, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine)null, getLineAddressType().getContextType());
                java.util.ArrayList elements = new java.util.ArrayList();
                elements.add(element);
                TdContext context = new TdContext(elements);
                this.context = context;
            }
            return this.context;
        }
        /// <summary>
        /// Writes the type attribute on the current node. Then, if a characteristic exists, it
        /// opens an ADDRESS child, lets the characteristic write into it, and closes it with
        /// nodeCompleted, so addNode and nodeCompleted must stay paired.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 189, 123, 107, 107, 108, 166 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
            if (getCharacteristic() != null)
            {
                domWriter.addNode("ADDRESS");
                getCharacteristic().serializeAddress(domWriter);
                domWriter.nodeCompleted();
            }
        }
        /// <summary>
        /// Line location comes entirely from the characteristic, so a null characteristic fails
        /// here.
        /// </summary>
        [LineNumberTable(58)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            return getCharacteristic().getLineLocation(engine);
        }
        /// <summary>
        /// Returns no deserializer, so callers must handle null.
        /// </summary>
        public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
        {
            return null;
        }
        /// <summary>
        /// Lazily built context cache, filled on the first getContext call.
        /// </summary>
        private TdContext context;
    }
}
