/*
 * Reads one natural tuple element from a DOM reader as a single constant of the
 * TdAddressDeserializer enum. The bridge deserialize forwards to deserializeNatural, which walks
 * the current node's children once. That walk collects the key, node type, leaf flag and a nested
 * address, which must be a natural characteristic. It builds the element only when the key, node
 * type and address are all present, and otherwise returns null.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	/// <summary>
	/// An enum constant of TdAddressDeserializer with its own body; its constructor passes name,
	/// ordinal and type to the base along with a null final argument.
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SourceFileAttribute("TdAddressDeserializer.java")]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
	[global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Enum)]
	internal sealed class ew : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer
	{
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static ew()
		{
			// The static initializer calls the base class's kj before this constant's members are
			// used.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void hqd()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(317)]
		internal ew(string name, int ordinal, global::java.lang.Class type) : base(name, ordinal, type, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)null)
		{
			// This keeps the new instance reachable until the constructor finishes and does
			// nothing else.
			GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map addLineOperations)
		{
			// Callers that hold the base type get the same natural element, or null, through this
			// untyped override.
			return deserializeNatural(reader, addLineOperations);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 206, 98, 98, 98, 98, 107, 134, 104, 118, 135, 118, 135, 118, 167, 118, 105, 103, 108, 104, 101, 240, 69, 107, 166, 114, 130 }), global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/natural/AbstractTdTupleElementNatural;")]
		public global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural deserializeNatural(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map addLineOperations)
		{
			// Every value starts unset, so an absent KEY, NODE_TYPE or ADDRESS child stays null
			// and an absent IS_LEAF child means false.
			string key = null;
			string nodeType = null;
			bool isLeaf = false;
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural tdCharacteristicNatural = null;
			// A node with no children skips the walk, and the null check below then returns null.
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					// Each child is matched by name against the element names, and children with
					// unknown names are ignored. If a name repeats, the later value overwrites the
					// earlier one.
					string elementName = reader.getName();
					if (global::java.lang.String.instancehelper_equals(elementName, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.KEY.ToString()))
					{
						key = reader.getString();
					}
					if (global::java.lang.String.instancehelper_equals(elementName, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.IS_LEAF.ToString()))
					{
						isLeaf = reader.getBoolean();
					}
					if (global::java.lang.String.instancehelper_equals(elementName, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.NODE_TYPE.ToString()))
					{
						nodeType = reader.getString();
					}
					if (global::java.lang.String.instancehelper_equals(elementName, global::java.lang.String.instancehelper_toString("ADDRESS")))
					{
						// The nested ADDRESS child is resolved with the same addLineOperations
						// map. A null result is ignored, so any address read earlier is kept.
						global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress lineAddress = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getLineAddress(reader, addLineOperations);
						if (lineAddress != null)
						{
							if (((object)lineAddress) is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)
							{
								tdCharacteristicNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(object)lineAddress;
							}
							else
							{
								// Any non-null address that is not a natural characteristic stops
								// the whole read instead of being skipped.
								throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializing NATURAL_TUPLE_ELEMENT"));
							}
						}
					}
				}
				while (reader.next());
				// This pairs with firstChild and ends the child walk before the result is checked.
				reader.childrenCompleted();
			}
			// For example, a node with KEY and ADDRESS but no NODE_TYPE returns null, while a
			// missing IS_LEAF still yields an element with isLeaf false.
			if (nodeType == null || key == null || tdCharacteristicNatural == null)
			{
				return null;
			}
			// Construction goes through the factory with the four collected values in key, node
			// type, leaf flag, address order.
			return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural.getInstance(key, nodeType, isLeaf, tdCharacteristicNatural);
		}
	}
}
