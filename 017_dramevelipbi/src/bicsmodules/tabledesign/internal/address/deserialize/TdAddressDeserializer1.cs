/*
 * Defines one constant of the TdAddressDeserializer enumeration, specialised to read row static
 * line addresses from XML. The general deserialize entry point forwards to
 * deserializeRowStaticLineAddress. That method reads the line number through the shared helper on
 * the base type, passing along the map of add-line operations keyed by UUID. It returns null when
 * no number is found and otherwise wraps the number in a RowStaticLineAddress.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	using System;
	
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
	[global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SourceFile("TdAddressDeserializer.java")]
	internal sealed class TdAddressDeserializer1 : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer {
		
		public static void ClassInit() {
		}
		
		[HideFromJava]
		static TdAddressDeserializer1() {
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
		}
		
		[global::IKVM.Attributes.LineNumberTable(665)]
		internal TdAddressDeserializer1(string xmlTagName, int version, global::java.lang.Class serializableClass) : base(
		                                                                                                                                  xmlTagName, 
		                                                                                                                                  version, 
		                                                                                                                                  serializableClass, 
		                                                                                                                                  (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)null) {
			GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[] { 162, 42, 104, 102, 130 })]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/RowStaticLineAddress;")]
		public global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress deserializeRowStaticLineAddress(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map linesWithDestinationToAddRow) {
			// The map, from UUID to add-line operation, is passed through unchanged to the helper,
			// which also does the reading.
			global::java.lang.Integer lineAddressNumber = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserializeLineAddressNumber(reader, linesWithDestinationToAddRow);
			// A missing number yields null rather than an address, so callers of both deserialize
			// methods must handle null.
			if (lineAddressNumber == null) {
				return null;
			}
			// The boxed number is unboxed into the address; for example a number of 3 gives new
			// RowStaticLineAddress(3).
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress lineAddress = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.RowStaticLineAddress(lineAddressNumber.intValue());
			return lineAddress;
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map linesWithDestinationToAddRow) {
			// Lets callers that hold the general deserializer type get the row static line
			// address, typed as object.
			return this.deserializeRowStaticLineAddress(reader, linesWithDestinationToAddRow);
		}
	}
}
