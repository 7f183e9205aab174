/*
 * Rebuilds a single data cell from its address element by walking the reader's children. A
 * MAP_ELEMENT_LIST child supplies the element map, and each ADDRESS child adds the operation named
 * by its operation_id to the tuple list in document order. The result pairs that map with the list
 * as a TdDataCellSingle, or is null when the map-list parser returned null. Like the other
 * constants of TdAddressDeserializer, it triggers kj() in its static constructor and exposes the
 * typed method through the untyped deserialize.
 */
#pragma warning disable 109
using System;
using java;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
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
	internal sealed class TupleDeserializer : TdAddressDeserializer
	{
		[HideFromJava]
		static TupleDeserializer()
		{
			TdAddressDeserializer.kj();
		}

		[LineNumberTable(597)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TupleDeserializer(string name, int ordinal, Class type)
			: base(name, ordinal, type, null)
		{
			GC.KeepAlive(this);
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object deserialize(IDomReader reader, Map operations)
		{
			return this.deserializeTuple(reader, operations);
		}

		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/TdDataCellSingle;")]
		[LineNumberTable(new byte[]
		{
			161, 230, 134, 134, 98, 107, 134, 103, 117, 136,
			112, 99, 114, 125, 151, 134, 116, 98, 101, 180,
			107, 134, 108, 159, 15
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdDataCellSingle deserializeTuple(IDomReader reader, Map operations)
		{
			// Starts as an empty map, so an element with no MAP_ELEMENT_LIST child still produces
			// a cell with an empty map.
			object elementMap = new HashMap();
			ArrayList tupleElements = new ArrayList();
			int found = 0;
			if (reader.hasChildren())
			{
				// firstChild, the next() loop and childrenCompleted must stay paired. The do-while
				// handles the first child before next() is first called.
				reader.firstChild();
				do
				{
					string name = reader.getName();
					if (java.lang.String.instancehelper_equals(name, TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString()))
					{
						elementMap = TdAddressDeserializer.deserializeMapElementListForTuple(reader, operations);
					}
					if (java.lang.String.instancehelper_equals(name, "ADDRESS"))
					{
						UUID operationId = null;
						string idText = reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString());
						// A missing or blank id leaves operationId null, so the lookup uses a null
						// key. For example, children ADDRESS id=A then ADDRESS id="  " give the
						// list [operation A, lookup of null].
						if (idText != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(idText), ""))
						{
							operationId = UUID.fromString(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
						}
						if (found == 0)
						{
							tupleElements.add((ITdVirtualTupleElement)operations.@get(operationId));
							found = 1;
						}
						else
						{
							tupleElements.add((ITdVirtualTupleElement)operations.@get(operationId));
						}
					}
				}
				while (reader.next());
				reader.childrenCompleted();
			}
			if (elementMap != null && tupleElements != null)
			{
				TdDataCellSingle.egl();
				Map map = elementMap as Map;
				// Throws IncompatibleClassChangeError when the map-list parser returned something
				// that is not a Map.
				if (map == null && elementMap != null)
				{
					throw new IncompatibleClassChangeError("java.util.Map");
				}
				return new TdDataCellSingle(map, tupleElements);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void initializeClass()
		{
		}
	}
}
