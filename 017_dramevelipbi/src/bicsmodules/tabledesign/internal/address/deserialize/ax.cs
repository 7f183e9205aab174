/*
 * Enum constant of TdAddressDeserializer that turns an XML element referring to an add-line
 * tuple-combination operation back into that operation object. It reads the operation id
 * attribute, parses it as a UUID and looks the operation up in the map of operations already read.
 * An id that is missing from the map gives null.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	[InnerClass(null, Modifiers.Enum), EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null), SourceFile("TdAddressDeserializer.java"), Modifiers(Modifiers.Super | Modifiers.Enum)]
	internal sealed class ax : TdAddressDeserializer
	{
		[HideFromJava]
		static ax()
		{
			TdAddressDeserializer.kj();
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cte()
		{
		}

		[LineNumberTable(86), MethodImpl(MethodImplOptions.NoInlining)]
		internal ax(string name, int ordinal, java.lang.Class type) : base(name, ordinal, type, null)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A malformed id makes UUID.fromString throw, and an entry of another operation type under
		/// that id makes the cast throw.
		/// </summary>
		[LineNumberTable(new byte[] { 39, 118, 109, 102, 130 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineTupleCombination;")]
		public TdOperationAddLineTupleCombination deserializeTupleCombination(dramevel.ip.bi.@base.service.xml.IDomReader reader, Map operations)
		{
			Map map = operations;
			UUID uUID = UUID.fromString(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
			TdOperationAddLineTupleCombination tdOperationAddLineTupleCombination = (TdOperationAddLineTupleCombination)(object)map.get(uUID);
			if (tdOperationAddLineTupleCombination == null)
			{
				return null;
			}
			return tdOperationAddLineTupleCombination;
		}

		/// <summary>
		/// Untyped entry point that forwards to deserializeTupleCombination.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override object deserialize(dramevel.ip.bi.@base.service.xml.IDomReader reader, Map operations)
		{
			return deserializeTupleCombination(reader, operations);
		}
	}
}
