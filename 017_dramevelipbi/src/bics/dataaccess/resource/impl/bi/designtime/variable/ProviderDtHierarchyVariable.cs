/*
 * Represents a design-time hierarchy variable read from a metadata row. The constructor reads the
 * row's REFERENCE_CHAR value, fetches that characteristic's metadata through the query, and wraps
 * it as the reference characteristic. It also keeps the query's external variable dependency.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	internal sealed class ProviderDtHierarchyVariable : ProviderDtObjectVariable,
	IProviderDtHierarchyVariable {


		internal ProviderDtHierarchyVariable(ProviderDtQuery query, IRfcTableRow metaData) : base(metaData) {
			IRfcStructure referenceCharMetaData = query.getDefinitionAccessor().getCharacteristicMetaData(metaData.getString("REFERENCE_CHAR"));
			this.referenceCharacteristic = new ProviderDtVariableCharacteristic(this, query, referenceCharMetaData);
			this.externalVariableDependency = query.getExternalVariableDependency();
		}

		public ProviderDtVariableCharacteristic getReferenceCharacteristic() {
			return this.referenceCharacteristic;
		}

		IProviderDtVariableCharacteristic IProviderDtHierarchyVariable.getReferenceCharacteristic() {
			return getReferenceCharacteristic();
		}

		public override VariableSubType getSubType() {
			return VariableSubType.HIERARCHY;
		}

		public override int getProcessingPriority() {
			return 2;
		}

		public override bool isDependingOn() {
			// The dependency information is built first, so the base check reads up-to-date data.
			buildDependingInformation();
			return base.isDependingOn();
		}

	}
}
