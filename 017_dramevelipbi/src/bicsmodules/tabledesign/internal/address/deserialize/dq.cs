/*
 * Implements one enum constant of TdAddressDeserializer that resolves an XML element back to a
 * header-line add operation. deserialize reads the element's operation_id attribute, parses it as
 * a UUID, and looks that id up in the supplied map, returning the match or null.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize{
    [SourceFile("TdAddressDeserializer.java")]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null)]
    [InnerClass(null, Modifiers.Enum)]
    internal sealed class dq : TdAddressDeserializer {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(495)]
        internal dq(String name, int ordinal, java.lang.Class type)  : base(name, ordinal, type, null)
        {
            GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] {161, 128, 118, 109, 102, 130})]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineHeaderLine;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object deserialize(IDomReader domReader, Map createHeaderLineOperationMap)
        {
            // UUID.fromString throws IllegalArgumentException when the attribute text is not a
            // valid UUID, so a malformed id fails here instead of returning null.
            UUID uuid = UUID.fromString(domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
            // The map is declared with ITdOperationAddLine values, so an entry of another add-line
            // class under this id makes this cast throw, while an absent id gives null.
            TdOperationAddLineHeaderLine headerLine = (TdOperationAddLineHeaderLine) createHeaderLineOperationMap.get((Object) uuid);
            if (headerLine == null)
                return null;
            return headerLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void glw()
        {
        }

        /// <summary>
        /// Runs TdAddressDeserializer.kj() once, before dq is first used.
        /// </summary>
        [HideFromJava]
        static dq(){
            TdAddressDeserializer.kj();
        }
    }
}
