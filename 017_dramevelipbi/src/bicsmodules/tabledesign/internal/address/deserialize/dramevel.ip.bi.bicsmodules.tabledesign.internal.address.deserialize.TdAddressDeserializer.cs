/*
 * Rebuilds a NATURAL_TUPLE_ELEMENT address from the reader's current node by scanning its ADDRESS
 * children. Each ADDRESS child is resolved through getLineAddress with the id-to-operation map and
 * must be a natural characteristic. The characteristic that is kept is wrapped in a TdGroupLine,
 * and the result is null when none is found.
 */
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	/// <summary>
	/// One named, ordinal constant of the deserializer set, bound to its address class and passing
	/// null as the base constructor's last argument.
	/// </summary>
	internal sealed class TdAddressDeserializer_NATURAL_TUPLE_ELEMENT : TdAddressDeserializer
	{
		internal TdAddressDeserializer_NATURAL_TUPLE_ELEMENT(string name, int ordinal, Class addressClass)
			: base(name, ordinal, addressClass, null)
		{
		}

		public override object deserialize(IDomReader reader, Map idToAddLineOperationMap)
		{
			TdGroupLine tdLineAddress = deserializeGroupLine(reader, idToAddLineOperationMap);
			return tdLineAddress;
		}

		private TdGroupLine deserializeGroupLine(IDomReader reader, Map idToAddLineOperationMap)
		{
			ITdCharacteristicNatural hierarchyNaturalCharacteristic = null;
			// With no children the loop is skipped, so the result is null.
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					string nodeName = reader.getName();
					if (nodeName.Equals("ADDRESS"))
					{
						ITdLineAddress lineAddress = getLineAddress(reader, idToAddLineOperationMap);
						// ADDRESS children that resolve to null are ignored; when several resolve,
						// the last one replaces earlier ones.
						if (lineAddress != null)
						{
							if (lineAddress is ITdCharacteristicNatural)
							{
								hierarchyNaturalCharacteristic = (ITdCharacteristicNatural)lineAddress;
							}
							else
							{
								// Any other kind of line address aborts deserialization instead of
								// being skipped.
								throw new IllegalStateException("Line Address can only be of type ITdCharacteristicNatural here. Error deserializing NATURAL_TUPLE_ELEMENT");
							}
						}
					}
				}
				while (reader.next());
				// Called only on the branch that entered the children with firstChild, after next
				// has reported no further sibling.
				reader.childrenCompleted();
			}
			if (hierarchyNaturalCharacteristic == null)
			{
				return null;
			}
			return new TdGroupLine(hierarchyNaturalCharacteristic);
		}
	}
}
