/*
 * Turns a table-row address element back into the add-line-group-line operation it points to. It
 * parses the element's operation_id attribute as a UUID and looks it up in the map of already
 * deserialized operations. It is one constant of the TdAddressDeserializer enum. The untyped
 * deserialize override forwards to the typed method, and the static constructor runs
 * TdAddressDeserializer.kj() before the class is used.
 */
#pragma warning disable 109
using System;
using java;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	[SourceFile("TdAddressDeserializer.java")]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[InnerClass(null, Modifiers.Enum)]
	internal sealed class TableRowDeserializer : TdAddressDeserializer
	{
		[HideFromJava]
		static TableRowDeserializer()
		{
			TdAddressDeserializer.kj();
		}

		[LineNumberTable(132)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TableRowDeserializer(string name, int ordinal, Class type)
			: base(name, ordinal, type, null)
		{
			GC.KeepAlive(this);
		}

		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineGroupLine;")]
		[LineNumberTable(new byte[]
		{
			85, 118, 109, 102, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationAddLineGroupLine deserializeTableRow(IDomReader reader, Map operations)
		{
			// A missing attribute, or text that is not a UUID, makes UUID.fromString throw rather
			// than return null.
			UUID operationId = UUID.fromString(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
			// An id absent from the map yields null, while an entry of another operation type
			// fails the cast.
			TdOperationAddLineGroupLine tdOperationAddLineGroupLine = (TdOperationAddLineGroupLine)operations.@get(operationId);
			if (tdOperationAddLineGroupLine == null)
			{
				return null;
			}
			return tdOperationAddLineGroupLine;
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object deserialize(IDomReader reader, Map operations)
		{
			return this.deserializeTableRow(reader, operations);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void initializeClass()
		{
		}
	}
}
