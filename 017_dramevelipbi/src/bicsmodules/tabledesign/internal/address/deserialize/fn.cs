/*
 * An enum constant of TdAddressDeserializer that reads a static point address. It reads the line
 * addresses stored for a point and builds a TdStaticPointAddress only when the first is a column
 * static address and the second a row static address. Any other input returns null.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{


using ColumnStaticLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ColumnStaticLineAddress;
using ITdLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress;
using RowStaticLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress;
using TdStaticPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress;
using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
using List = java.util.List;
using Map = java.util.Map;
using System;
using IKVM.Attributes;
using java;

	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null), InnerClass(null, Modifiers.Enum), SourceFile("TdAddressDeserializer.java"), Modifiers(Modifiers.Super | Modifiers.Enum)]
	internal sealed class fn : TdAddressDeserializer
	{
		[LineNumberTable(543)]
		internal fn(string name, int ordinal, java.lang.Class declaringClass) : base(name, ordinal, declaringClass, (TdAddressDeserializer) null)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The base-typed deserialize forwards here, so callers receive a TdStaticPointAddress or
		/// null typed as object.
		/// </summary>
		[LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override object deserialize(IDomReader reader, Map formatMap)
		{
			return this.deserializeStaticPointAddress(reader, formatMap);
		}

		[LineNumberTable(new byte[] {161, 176, 104, 119, 130, 109, 141, 118, 148})]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/TdStaticPointAddress;")]
		public TdStaticPointAddress deserializeStaticPointAddress(IDomReader reader, Map formatMap)
		{
			// The format map is passed unchanged to the line reader.
			List list = deserializePointAddressWithTwoAddressLines(reader, formatMap);
			// Fewer than two entries, including an empty list, yields null; entries after the
			// second are ignored.
			if (list.isEmpty() || list.size() < 2)
			{
				return null;
			}
			ITdLineAddress iTdLineAddress = (ITdLineAddress) list.get(0);
			ITdLineAddress iTdLineAddress2 = (ITdLineAddress) list.get(1);
			// Order matters: a list of [row address, column address] also yields null, and the
			// casts run only after this type check succeeds.
			if (iTdLineAddress is ColumnStaticLineAddress && iTdLineAddress2 is RowStaticLineAddress)
			{
				return new TdStaticPointAddress((ColumnStaticLineAddress) iTdLineAddress, (RowStaticLineAddress) iTdLineAddress2);
			}
			return null;
		}

		[HideFromJava]
		static fn()
		{
			kj();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void jcp()
		{
		}
	}

}
