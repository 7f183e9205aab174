/*
 * Rebuilds a characteristic presentation from an address element. deserialize hands the reader to
 * a private walker that visits each child once. A PRESENTATION child sets the presentation through
 * Presentation.get. An ADDRESS child is resolved by TdAddressDeserializer.getLineAddress against
 * the operations map and must be an ITdCharacteristicNatural. The characteristic and presentation
 * found are then paired in a new TdCharacteristicPresentation, or null is returned when no
 * characteristic was found.
 */
using System;

//Source File Name:   TdAddressDeserializer.java
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [SourceFile("TdAddressDeserializer.java")]
    [InnerClass((string)null, Modifiers.Enum)]
    internal sealed class dx : TdAddressDeserializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void gnm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(276)]
        internal dx(string name, int ordinal, Class type)
            : base(name, ordinal, type, null)
        {
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
		{
			160, 171, 98, 130, 107, 134, 103, 117, 172, 117,
			104, 102, 107, 103, 101, 240, 69, 104, 134, 102,
			130
		})]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/TdCharacteristicPresentation;")]
        private TdCharacteristicPresentation deserializedCharacteristicPresentation(IDomReader reader, Map operations)
        {
            // Both values start as null. The presentation may stay null and is still passed to the
            // constructor, while a null characteristic turns the whole result into null.
            ITdCharacteristicNatural characteristic = null;
            Presentation presentation = null;
            if (reader.hasChildren())
            {
                reader.firstChild();
                // This is a do-while loop, so the first child is handled before next() is called;
                // the walk stops when next() reports no further sibling.
                do
                {
                    string elementName = reader.getName();
                    // Each child is checked independently and later children overwrite earlier
                    // ones, so with two PRESENTATION children the second one wins.
                    if (java.lang.String.instancehelper_equals(elementName, (object)TdAddressDeserializer.TdDomElements.PRESENTATION.ToString()))
                    {
                        presentation = Presentation.get(reader.getString());
                    }
                    if (java.lang.String.instancehelper_equals(elementName, (object)java.lang.String.instancehelper_toString("ADDRESS")))
                    {
                        ITdLineAddress lineAddress = TdAddressDeserializer.getLineAddress(reader, operations);
                        // A null address is skipped and leaves any characteristic found earlier in
                        // place.
                        if (lineAddress != null)
                        {
                            if (lineAddress is ITdCharacteristicNatural)
                            {
                                characteristic = (ITdCharacteristicNatural)lineAddress;
                            }
                            else
                            {
                                // Any other address kind aborts the whole deserialization instead
                                // of being skipped.
                                throw new IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializing CHARACTERISTIC_PRESENTATION");
                            }
                        }
                    }
                }
                while (reader.next());
                // Closes the child walk opened by firstChild; this is reached only when the
                // element has children.
                reader.childrenCompleted();
            }
            // Example: an element holding only a PRESENTATION child reads the presentation but
            // still returns null here.
            if (characteristic == null)
            {
                return null;
            }
            return new TdCharacteristicPresentation(characteristic, presentation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 166, 105 })]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/TdCharacteristicPresentation;")]
        public override object deserialize(IDomReader reader, Map operations)
        {
            TdCharacteristicPresentation result = deserializedCharacteristicPresentation(reader, operations);
            return result;
        }

        [HideFromJava]
        static dx()
        {
            TdAddressDeserializer.kj();
        }
    }
}
