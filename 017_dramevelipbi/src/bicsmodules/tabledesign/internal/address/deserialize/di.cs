/*
 * Reads one tuple line address from a DOM reader as one constant of TdAddressDeserializer.
 * deserialize delegates to deserializeTupleLine, which scans the children of the current element.
 * A MAP_ELEMENT_LIST child is read into the element map through the base class helper. An ADDRESS
 * child's operation_id attribute is parsed as a UUID and looked up in the supplied add-line
 * operations. Both results go into a new TdTupleLine.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	[InnerClass(null, Modifiers.Enum)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("TdAddressDeserializer.java")]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", null, null)]
	internal sealed class di : TdAddressDeserializer
	{
		[LineNumberTable(58)]
		internal di(string name, int ordinal, Class addressClass) : base(name, ordinal, addressClass, null)
		{
			GC.KeepAlive(this);
		}

		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/TdTupleLine;")]
		[LineNumberTable(new byte[]
		{
			16,
			134,
			98,
			107,
			134,
			103,
			117,
			136,
			112,
			118,
			141,
			104,
			134
		})]
		private TdTupleLine deserializeTupleLine(IDomReader _reader, Map addLineOperations)
		{
			// Starts as an empty map so a line with no MAP_ELEMENT_LIST child still gets a
			// non-null element map.
			object mapElementList = new HashMap();
			// Stays null when there is no ADDRESS child or when its UUID is not a key of
			// addLineOperations.
			ITdVirtualTupleElement operation = null;

			if (_reader.hasChildren())
			{
				// firstChild moves the reader into the children, and the childrenCompleted call
				// after the loop moves it back out; the two must stay paired for the caller to
				// keep reading siblings.
				_reader.firstChild();
				do
				{
					string nodeName = _reader.getName();
					if (java.lang.String.instancehelper_equals(nodeName, TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString()))
					{
						// If several MAP_ELEMENT_LIST children appear, only the last one read is
						// kept.
						mapElementList = TdAddressDeserializer.deserializeMapElementListForTuple(_reader, addLineOperations);
					}

					if (java.lang.String.instancehelper_equals(nodeName, "ADDRESS"))
					{
						// UUID.fromString throws IllegalArgumentException when the attribute is
						// not a well-formed UUID.
						UUID uuid = UUID.fromString(_reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
						// The map is declared as ITdOperationAddLine values, so this cast fails
						// for a stored operation that is not also an ITdVirtualTupleElement.
						operation = (ITdVirtualTupleElement)addLineOperations.get(uuid);
					}
				} while (_reader.next());
				_reader.childrenCompleted();
			}

			return new TdTupleLine((Map)mapElementList, operation);
		}

		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/TdTupleLine;")]
		[LineNumberTable(new byte[]
		{
			11,
			105
		})]
		public override object deserialize(IDomReader _reader, Map addLineOperations)
		{
			object result = this.deserializeTupleLine(_reader, addLineOperations);
			return (TdTupleLine)result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void fol()
		{
		}

		[HideFromJava]
		static di()
		{
			TdAddressDeserializer.kj();
		}
	}
}
