/* eclipse formatter OFF */

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    using System;
    
    /// <summary>
    /// Deserializes a characteristic combination as one constant of the TdAddressDeserializer enum.
    /// Its deserialize method reads the ADDRESS children of the current element and joins their
    /// characteristic addresses into one consecutive combination. Each child address is resolved
    /// through the shared getLineAddress helper using the same map of add-line operations. The
    /// result is null when no address is found. An address of any other kind stops deserialization
    /// with an exception.
    /// </summary>
    [global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Enum)]
    [global::IKVM.Attributes.SourceFileAttribute("TdAddressDeserializer.java")]
    internal sealed class dz : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer
    {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void gqk()
        {
        }
        
        /// <summary>
        /// Enum constant constructor: the name and ordinal identify the constant, and targetClass
        /// is passed through to the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(196)]
        internal dz(string name, int ordinal, global::java.lang.Class targetClass) : 
                base(name, ordinal, targetClass, ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)(null)))
        {
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            160, 90, 102, 130, 107, 134, 103, 117, 104, 102, 
            107, 103, 104, 101, 208, 104, 134, 107, 130})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap" +
            "/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/s" +
            "ap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/TdCharact" +
            "eristicCombinationConsecutive;")]
        private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicCombinationConsecutive deserializeCharacteristicCombination(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map contextOperationAddLine)
        {
            // Collects the natural characteristic operands in document order.
            global::java.util.ArrayList exportableLineOperands = new global::java.util.ArrayList();
            // Children are visited only when present. firstChild enters the first one, and the
            // do-while handles it before next moves on. childrenCompleted closes the walk after
            // the last sibling.
            if (reader.hasChildren())
            {
                reader.firstChild();
                do
                {
                    string name = reader.getName();
                    // Children with any other name are skipped without error.
                    if (global::java.lang.String.instancehelper_equals(name, "ADDRESS"))
                    {
                        global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress lineAddress = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getLineAddress(reader, contextOperationAddLine);
                        // An ADDRESS element that resolves to null is dropped, and the combination
                        // is built from the remaining ones.
                        if (lineAddress != null)
                        {
                            if (lineAddress is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)
                            {
                                global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural charNatural = ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(lineAddress));
                                ((global::java.util.List)(exportableLineOperands)).add(charNatural);
                            }
                            else
                            {
                                // Any line address that is not a natural characteristic aborts the
                                // whole combination with an IllegalStateException instead of being
                                // skipped.
                                throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializi" +
                                            "ng CHARACTERISTIC_COMBINATION"));
                            }
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
            }
            // Example: three ADDRESS children, one of which resolves to null, give a combination
            // of two addresses in document order. If none of them resolves, the result is null
            // rather than an empty combination.
            if (((global::java.util.List)(exportableLineOperands)).isEmpty())
            {
                return null;
            }
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicCombinationConsecutive(((global::java.util.Collection)(exportableLineOperands)));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map contextOperationAddLine)
        {
            // Entry point for the enum's deserialize contract; it returns the typed combination as
            // an object.
            return this.deserializeCharacteristicCombination(reader, contextOperationAddLine);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        static dz()
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
