/*
 * Base class for design-time variables, each wrapping one metadata row. The static createVariable
 * factory chooses the concrete subclass from the VARTYP code. Most properties read metadata fields
 * directly. Dependency data comes from the row's own DEPENDENT_ON table or from
 * externalVariableDependency. buildDependingInformation turns it into an enhancement object that
 * the dependency queries then consult, and externalVariableDependency must be assigned before that
 * call for the external source to count.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable {
    public abstract class ProviderDtVariable : ProviderDtObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn, dramevel.ip.bi.@base.application.@base.IObject {
		// The characteristic whose members the variable takes.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtVariableCharacteristic referenceCharacteristic;

        /// <summary>
        /// Starts at 0, and only the two-argument constructor sets another value.
        /// </summary>
        private int processingPriority;
        protected internal ProviderDtVariableEnhancement providerDtVariableDependency;
        protected internal ProviderDtVariableExternalDependency externalVariableDependency;

        internal ProviderDtVariable(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow metaData) : base(metaData) {
            processingPriority = 0;
            providerDtVariableDependency = null;
        }

        internal ProviderDtVariable(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow metaData, int processingPriority) : this(metaData) {
            this.processingPriority = processingPriority;
        }

        public abstract dramevel.ip.bi.@base.application.variables.VariableType getType();

        public abstract dramevel.ip.bi.@base.application.@base.ValueType getValueType();

        /// <summary>
        /// Mapping by code: 1 gives an object variable when VPARSEL is T and a
        /// characteristic-member variable otherwise. 2 gives a characteristic-member variable built
        /// with an extra argument of 3. 3 gives text, 4 number and 5 hierarchy. Any other code,
        /// such as 0 or 6, throws ApplicationProgramErrorException naming the code.
        /// </summary>
        public static ProviderDtVariable createVariable(ProviderDtQuery query, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow variableMetaData) {
            int variableType = variableMetaData.getInt("VARTYP");
            switch (variableType) {
            case 1:
                if ("T".Equals(variableMetaData.getString("VPARSEL"))) {
                    return new ProviderDtObjectVariable(variableMetaData);
                }
                return new ProviderDtCharacteristicMemberVariable(query, variableMetaData);
            case 2:
                return new ProviderDtCharacteristicMemberVariable(query, variableMetaData, 3);
            case 3:
                return new ProviderDtTextVariable(variableMetaData);
            case 4:
                return new ProviderDtNumberVariable(variableMetaData);
            case 5:
                return new ProviderDtHierarchyVariable(query, variableMetaData);
            default:
                throw new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Unknown variable type: " + variableType);
            }
        }

        public virtual bool isInputEnabled() {
            return metaData.getBoolean("INPUT_ENABLED");
        }

        public virtual dramevel.ip.bi.@base.application.variables.VariableSubType getSubType() {
            return null;
        }

        /// <summary>
        /// True when DEPENDENT_ON exists and at least one of its rows has a non-empty NAME. Failing
        /// that, it is true only when the external source reports a dependency for getName().
        /// </summary>
        private bool isDependingOnInformationAvailable() {
            bool available = false;
            if (metaData.hasField("DEPENDENT_ON") && !metaData.getTable("DEPENDENT_ON").isEmpty()) {
                metaData.getTable("DEPENDENT_ON").beforeFirstRow();
                for (int i = 0; i <= metaData.getTable("DEPENDENT_ON").size() - 1; i++) {
                    if (metaData.getTable("DEPENDENT_ON").getTableRow(i).getString("NAME").Length != 0) {
                        available = true;
                        break;
                    }
                }
            }
            // The external source is consulted only when the own rows named no dependency.
            if (externalVariableDependency != null && !available && externalVariableDependency.hasExternalDependency(getName())) {
                available = true;
            }
            return available;
        }

        /// <summary>
        /// Acts only for hierarchy and characteristic-member variables. The source is chosen by row
        /// count alone: if the own DEPENDENT_ON table has rows it is used, even when the external
        /// source was what made the information count as available. If no branch builds an
        /// enhancement, the field keeps its previous value.
        /// </summary>
        protected internal virtual void buildDependingInformation() {
            if (this is ProviderDtHierarchyVariable || this is ProviderDtCharacteristicMemberVariable) {
                if (isDependingOnInformationAvailable()) {
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dependentOn = metaData.getTable("DEPENDENT_ON");
                    if (dependentOn != null && dependentOn.size() > 0) {
                        providerDtVariableDependency = new ProviderDtVariableEnhancement(metaData.getTable("DEPENDENT_ON"));
                    } else {
                        // Reached only when the own table is missing or empty. Availability must
                        // then have come from the external check, so externalVariableDependency is
                        // non-null here.
                        dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow externalDependency = externalVariableDependency.getExternalDependency(getName());
                        if (externalDependency.getTable("DEPENDENT_ON").size() > 0) {
                            providerDtVariableDependency = new ProviderDtVariableEnhancement(externalDependency.getTable("DEPENDENT_ON"));
                        }
                    }
                }
            }
        }

        public override bool hasAlternativeName() {
            return false;
        }

        public override string getAlternativeName() {
            return null;
        }

        public virtual bool isMandatory() {
            return metaData.getBoolean("MANDATORY");
        }

        public virtual bool hasDefaultValue() {
            return !metaData.getTable("DEFAULT_VALUES").isEmpty();
        }

        public virtual bool isStateVariable() {
            return metaData.getBoolean("STATE_VARIABLE");
        }

        public virtual int getProcessingPriority() {
            return processingPriority;
        }

        /// <summary>
        /// Also true when no enhancement was built but the external source reports a dependency by
        /// name, so getDependingOnList can still return null while this returns true.
        /// </summary>
        public virtual bool isDependingOn() {
            if (providerDtVariableDependency == null) {
                if (externalVariableDependency == null || !externalVariableDependency.hasExternalDependency(getName())) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null rather than an empty list when no enhancement exists.
        /// </summary>
        public virtual java.util.List getDependingOnList() {
            if (providerDtVariableDependency != null) {
                return providerDtVariableDependency.getDependingOnList();
            }
            return null;
        }

        /// <summary>
        /// Both flag queries return false until buildDependingInformation has created an
        /// enhancement.
        /// </summary>
        public virtual bool isCompounded() {
            if (providerDtVariableDependency != null && providerDtVariableDependency.isCompounded()) {
                return true;
            }
            return false;
        }

        public virtual bool isHierarchyDependent() {
            if (providerDtVariableDependency != null && providerDtVariableDependency.isHierarchyDependent()) {
                return true;
            }
            return false;
        }
    }
}
