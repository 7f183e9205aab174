/*
 * A design-time object variable whose value type is an upper-case string. Its default is taken
 * lazily from the first row of the DEFAULT_VALUES table in the metadata.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	public class ProviderDtObjectVariable : ProviderDtVariable,
			IProviderDtObjectVariable {

		private ProviderObjectVariableMember defaultObject = null;

		internal ProviderDtObjectVariable(IRfcTableRow metaData) : base(metaData) {
		}

		public override VariableType getType() {
			return VariableType.OBJECT;
		}

		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
			return dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING;
		}

		public virtual dramevel.ip.bi.@base.application.@base.IObject getDefaultValue() {
			// The result is cached after the first successful read. If the table is empty it stays
			// null, and the table is checked again on every call.
			if (this.defaultObject == null) {
				if (!metaData.getTable("DEFAULT_VALUES").isEmpty()) {
					metaData.getTable("DEFAULT_VALUES").firstRow();
					string value = metaData.getTable("DEFAULT_VALUES").getString("LOW");
					// Only the LOW column of the first row is used, paired with an empty string.
					this.defaultObject = new ProviderObjectVariableMember(value, "");
				}
			}
			return this.defaultObject;
		}
	}
}
