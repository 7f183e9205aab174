/*
 * Resolves a tuple-element address by looking up an add-line operation that was already
 * deserialized, using its operation_id attribute.
 */
using System;

using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize {
	
	
	internal sealed class TupleElementDeserializer : TdAddressDeserializer {
		
		internal TupleElementDeserializer(string text, int num, Class paramClass) : base(text, num, paramClass, (TdAddressDeserializer) null) {
			GC.KeepAlive(this);
		}
		
		public override object deserialize(IDomReader paramIDomReader, Map paramMap) {
			// UUID.fromString throws on a malformed id. Operation deserializers such as
			// TdOperationAddLineHeaderLine.deserialize fill the map, so an id read before its
			// operation was registered yields null.
			UUID operationId = UUID.fromString(paramIDomReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.operation_id.ToString()));
			TdOperationAddLineTupleElement tdOperationAddLineTupleElement = (TdOperationAddLineTupleElement)(paramMap.@get(operationId));
			if (ReferenceEquals(tdOperationAddLineTupleElement, null)) {
				return null;
			}
			return tdOperationAddLineTupleElement;
		}
	}
}
