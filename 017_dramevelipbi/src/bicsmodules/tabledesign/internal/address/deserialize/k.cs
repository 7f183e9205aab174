/*
 * Rebuilds an expanding data cell from a serialized address element by walking its children once.
 * A MAP_ELEMENT_LIST child supplies the element map, and each ADDRESS child adds the add-line
 * operation found in operationAddLineMap under its operation_id, in document order. The class is
 * one named constant of TdAddressDeserializer, created with a name, ordinal and declaring class.
 */
using System;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
	internal sealed class k : TdAddressDeserializer
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void mu()
		{
		}

		internal k(string name, int ordinal, java.lang.Class declaringClass) : base(name, ordinal, declaringClass, null)
		{
			GC.KeepAlive(this);
		}

		public override object deserialize(IDomReader reader, Map operationAddLineMap) {
		  // Starts empty, so an element without a MAP_ELEMENT_LIST child still yields a cell, with
		  // an empty map.
		  Map mapElements = new HashMap();
		  List tupleAddContributors = new ArrayList();
		  int firstAdded = 0;
		  if (reader.hasChildren()) {
			reader.firstChild();
			do {
				string nodeName = reader.getName();
				if (nodeName.Equals(TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString())) {
				  mapElements = TdAddressDeserializer.deserializeMapElementListForTuple(reader, operationAddLineMap);
				}
				if (nodeName.Equals("ADDRESS")) {
				  UUID operationId = null;
				  string operationIdText = reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString());
				  // A missing or blank operation_id leaves the key null; the lookup result, which
				  // is null when nothing matches, is still added to the contributors.
				  if (operationIdText != null && !operationIdText.Trim().Equals("")) {
					operationId = UUID.fromString(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
				  }
				  if (firstAdded == 0) {
					tupleAddContributors.add((ITdVirtualTupleElement) operationAddLineMap.get(operationId));
					firstAdded = 1;
				  }
				  else {
					tupleAddContributors.add((ITdVirtualTupleElement) operationAddLineMap.get(operationId));
				  }
				}
			} while (reader.next());
			reader.childrenCompleted();
		  }
		  if (mapElements != null && tupleAddContributors != null) {
			return new TdDataCellExpanding(mapElements, tupleAddContributors);
		  }
		  return null;
		}
	}
}
