/*
 * Resolves an address element to the add-line operation it names. deserialize reads the
 * operation_id attribute, parses it as a UUID and looks that key up in the given operations map.
 * The static constructor runs TdAddressDeserializer.kj before the constant is used.
 */
using System;

//Source File Name:   TdAddressDeserializer.java
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [SourceFile("TdAddressDeserializer.java")]
    [InnerClass((string)null, Modifiers.Enum)]
    internal sealed class dv : TdAddressDeserializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void gmr()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(384)]
        internal dv(string name, int ordinal, Class type)
            : base(name, ordinal, type, null)
        {
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 17, 118, 109, 102, 130 })]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineCharacteristic;")]
        public override object deserialize(IDomReader reader, Map operations)
        {
            // UUID.fromString throws IllegalArgumentException when the attribute text is not in
            // UUID form, so a malformed id aborts the call instead of returning null.
            UUID operationId = UUID.fromString(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
            // An id that is absent from the map gives null. An id mapped to another kind of
            // add-line operation fails this cast with an exception.
            TdOperationAddLineCharacteristic operation = (TdOperationAddLineCharacteristic)operations.get(operationId);
            if (operation == null)
            {
                return null;
            }
            return operation;
        }

        [HideFromJava]
        static dv()
        {
            TdAddressDeserializer.kj();
        }
    }
}
