/*
 * Represents an operation that adds a virtual header line after a header-line address, and
 * restores such operations from XML. deserialize registers each restored operation under its UUID
 * in the shared map, and TupleElementDeserializer later finds it there by operation_id. The
 * overrides that face the engine route to header-line handling: adding a virtual tuple, activating
 * a header-line location and reading the virtual lines.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.service.xml;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation {
	
	
	
	public class TdOperationAddLineHeaderLine : TdOperationAddLineTuple {
		
		public static TdOperationAddLineHeaderLine deserialize(IDomReader domReader, UUID uuid, Map addLineOperationsMap) {
			TdHeaderLine address = null;
			// Each child is visited, and when several are named ADDRESS the last one parsed wins.
			// The address deserializer gets the same map, so references to operations registered
			// earlier can resolve.
			if (domReader.hasChildren()) {
				domReader.firstChild();
				do  {
					string name = domReader.getName();
					if (String.instancehelper_equals(name, "ADDRESS")) {
						address = ((TdHeaderLine)TdAddressDeserializer.deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdHeaderLine).TypeHandle), domReader, addLineOperationsMap));
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			// Without an ADDRESS child nothing is created or registered, and the caller gets null.
			if (ReferenceEquals(address, null)) {
				return null;
			}
			TdOperationAddLineHeaderLine tdOperationAddLineHeaderLine = new TdOperationAddLineHeaderLine(uuid, address);
			// Registration has to happen here so that later addresses whose operation_id equals
			// this uuid resolve to this operation instead of null.
			addLineOperationsMap.put(uuid, tdOperationAddLineHeaderLine);
			return tdOperationAddLineHeaderLine;
		}
		
		public TdOperationAddLineHeaderLine(TdHeaderLine address) : base((ITdVirtualisableTuple) address, TdPosition.AFTER) {
		}
		
		protected internal TdOperationAddLineHeaderLine(UUID uuid, TdHeaderLine address) : base(uuid, (ITdVirtualisableTuple) address, TdPosition.AFTER) {
		}
		
		public override TdAxis getAxis(IMatrixInformation matrixInformation) {
			return ((TdHeaderLine) getAddress()).getAxis(matrixInformation);
		}
		
		public override TableDesignOperation toTableDesignOperation(TableDesignManager tableDesignManager) {
			return new TableDesignOperationAddLineTuple((ITdVirtualTupleElement) this, tableDesignManager);
		}
		
		public override TdLineAddressType getLineAddressType() {
			return TdLineAddressType.HEADERLINE_VIRTUAL;
		}
		
		protected internal override bool transformFunction(TdMxGridMatrixEngine engine) {
			return engine.addVirtualTuple(this);
		}
		
		public override LocationOfVirtualObjects activateLocation(TdEngineVirtualBase engine) {
			return engine.activateHeaderLineLocation(this);
		}
		
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine) {
			return engine.getVirtualLines(this);
		}
		
		public override TdOperationSubType getSubType() {
			return TdOperationSubType.ADD_LINE_HEADER;
		}
		
		public override bool allowsConversionToPoint() {
			return false;
		}
		
		public override ITdCharacteristicNatural getCharacteristic(IMatrixInformation matrixInformation) {
			// The characteristic comes from the axis opposite the header line's axis. The first
			// choice is the first characteristic the query view has on that axis. Failing that,
			// the address locations' empty-line characteristic is used, and if neither exists the
			// call throws IllegalStateException.
			TdAxis tdAxis = getAxis(matrixInformation).opposite();
			List charactersOnAxis = matrixInformation.getCharacteristicsOnQueryView(tdAxis);
			if (!charactersOnAxis.isEmpty()) {
				return (ITdCharacteristicNatural) charactersOnAxis.@get(0);
			}
			ITdCharacteristicNatural tdCharacteristicNatural = matrixInformation.getAddressLocations().getEmptyLineCharacteristic(tdAxis);
			if (ReferenceEquals(tdCharacteristicNatural, null)) {
				throw new IllegalStateException("There must be a characteristic on the axis");
			}
			return tdCharacteristicNatural;
		}
		
		public override TdAddressDeserializer deserializationMethod() {
			return TdAddressDeserializer.HEADERLINE_VIRTUAL;
		}
		
		public override Set getRequiredCharacteristics() {
			// Collections.emptySet is immutable, so callers cannot add to the result.
			return Collections.emptySet();
		}
	}
}
