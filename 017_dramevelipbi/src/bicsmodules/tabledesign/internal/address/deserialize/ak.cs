/*
 * Implements one enum constant of TdAddressDeserializer, whose job is to rebuild a characteristic
 * attribute presentation address from XML. It reads the KEY, PRESENTATION and ADDRESS children of
 * the current node and returns a TdCharacteristicAttributePresentation. If no usable
 * characteristic address is found it returns null, and if ADDRESS holds a line address of any
 * other kind it throws. The map of operations passed in is handed unchanged to
 * TdAddressDeserializer.getLineAddress.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize {
    [IKVM.Attributes.SourceFile("TdAddressDeserializer.java")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null)]
    internal sealed class ak : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void brv() {
        }
        
        /// <summary>
        /// Enum constant constructor: passes its name, ordinal and enum class to the base, with
        /// null as the fourth base argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(231)]
        internal ak(string name, int ordinal, java.lang.Class enumClass) : base(name, ordinal, enumClass, null) {
            // GC.KeepAlive keeps this instance reachable at least until the constructor reaches
            // this call.
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Public entry point, typed as object. It only forwards to the typed reader below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTable(1)]
        public override object deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map mapOfOperations) {
            return this.deserializedCharacteristicAttributePresentation(domReader, mapOfOperations);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 127, 98, 98, 130, 107, 134, 103, 117, 135, 117, 172, 117, 105, 103, 108, 104, 101, 240, 69, 107, 134, 102, 130 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/TdCharacteristicAttributePresentation;")]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicAttributePresentation deserializedCharacteristicAttributePresentation(dramevel.ip.bi.@base.service.xml.IDomReader domReader, java.util.Map mapOfOperations) {
            // All three values start as null and stay null when their element is missing, so key
            // and presentation may reach the result as null.
            string key = null;
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural tdCharacteristicNatural = null;
            dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = null;
            // A node with no children never sets the characteristic, so the method returns null
            // for it.
            if (domReader.hasChildren()) {
                domReader.firstChild();
                // The do-while relies on firstChild having positioned the reader on a child. The
                // loop body therefore runs at least once and stops when next() reports no further
                // sibling.
                do {
                    string name = domReader.getName();
                    // Names are compared exactly against the enum constants' ToString values. If
                    // KEY appears more than once, the last occurrence wins.
                    if (java.lang.String.instancehelper_equals(name, (object)dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.KEY.ToString())) {
                        key = domReader.getString();
                    }
                    if (java.lang.String.instancehelper_equals(name, (object)dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.PRESENTATION.ToString())) {
                        // The presentation is looked up from its stored string through
                        // Presentation.get.
                        presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.@get(domReader.getString());
                    }
                    // Matches the literal node name "ADDRESS", the same name
                    // TdDynamicLineRangePoint.serializeAddress writes for its nested line.
                    if (java.lang.String.instancehelper_equals(name, (object)java.lang.String.instancehelper_toString("ADDRESS"))) {
                        // The map of operations is passed through unchanged so the line address
                        // can be resolved against it.
                        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress lineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getLineAddress(domReader, mapOfOperations);
                        // A null line address is skipped silently and leaves any earlier
                        // characteristic in place.
                        if (lineAddress != null) {
                            if (lineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural) {
                                tdCharacteristicNatural = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)lineAddress;
                            }
                            else {
                                // Only a natural characteristic line is valid here. Any other line
                                // address type stops deserialization with an
                                // IllegalStateException.
                                throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializing CHARACTERISTIC_ATTRIBUTE_PRESENTATION"));
                            }
                        }
                    }
                } while (domReader.next());
                // Called only on the branch that entered the children with firstChild, so the two
                // calls stay paired.
                domReader.childrenCompleted();
            }
            // The characteristic is required. Without it nothing is built, even when a key or
            // presentation was read.
            if (tdCharacteristicNatural == null) {
                return null;
            }
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicAttributePresentation(tdCharacteristicNatural, key, presentation);
        }
        
        /// <summary>
        /// The static constructor calls TdAddressDeserializer.kj() before any member of ak is first
        /// used.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        static ak() {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
