/*
 * Metadata parameter holding a category, default value, F4 type and parameter type, plus two
 * ordered, keyed collections: nested parameter references, keyed by the referenced parameter's
 * name, and parameter values, keyed by value name. Entries get in only through
 * addParameterReference and addParameterValue. These reject duplicate keys and any provider other
 * than this parameter's own. When a model is attached, they keep only entries delivered for that
 * model's version. getForModel returns the model's own parameter of the same name, creating a copy
 * through createDynamicInstance and the copying constructor when the model has none.
 * cleanUpVersions prunes both collections by a maximum delivery version.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.metadata.impl.design;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util.builder;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.web.metadata.definition.common {

    public partial class Parameter : AbstractMetadataObject, IMdParameter {

        public virtual void addParameterReference(IMetadataProvider mdProvider, IMdParameterReference parameterReference) {
            // The key is the name of the parameter being referenced, so a second reference to the
            // same parameter throws, and this check comes before the provider check.
            if (parameterReferences.containsKey(parameterReference.getParameter().getName())) {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(new StringBuilder("Doble Assign of Parameter Reference: ").append(getName()).append(" to ").append(parameterReference.getParameter().getName()).ToString());
            }
            // Providers are compared by reference: the given provider must be the very object this
            // parameter was built with.
            if (getMdProvider() != mdProvider) {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(new StringBuilder("Overload of Properties: ").append(getName()).append(" to ").append(parameterReference.getParameter().getName()).ToString());
            }
            // With a model, the reference is stored only if both the reference and its target
            // parameter are delivered for the model's version; otherwise it is dropped without an
            // exception. Without a model, it is always stored.
            if (getMdModel() != null) {
                if (parameterReference.isDelivered(getMdModel().getVersion()) && parameterReference.getParameter().isDelivered(getMdModel().getVersion())) {
                    parameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
                }
            } else {
                parameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
            }
        }

        /// <summary>
        /// Same checks as addParameterReference, but keyed by the value's own name, and with a
        /// model only the value's own delivery is tested.
        /// </summary>
        public virtual void addParameterValue(IMetadataProvider mdProvider, IMdParameterValue parameterValue) {
            if (parameterValues.containsKey(parameterValue.getName())) {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(new StringBuilder("Doble Set of Property Value: ").append(getName()).append(" with ").append("Doble Assign of Parameter Reference: ").append(getName()).append(" to ").append(parameterValue.getName()).ToString());
            }
            if (getMdProvider() != mdProvider) {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException("Overload of Properties");
            }
            if (getMdModel() != null) {
                if (parameterValue.isDelivered(getMdModel().getVersion())) {
                    parameterValues.addElement(parameterValue.getName(), parameterValue);
                }
            } else {
                parameterValues.addElement(parameterValue.getName(), parameterValue);
            }
        }

        public override bool isVisible() {
            return base.isVisible();
        }

        public override IMdGroup getMdGroup() {
            return base.getMdGroup();
        }

        public virtual MdParameterCategory getCategory() {
            return category;
        }

        public virtual string getDefaultValue() {
            return defaultValue;
        }

        public virtual MdParameterF4Type getF4Name() {
            return f4Name;
        }

        public virtual IMdParameterReference[] getParameterReferences() {
            // Builds a new array sized to the current count and fills it in storage order, so
            // changing the returned array does not change the parameter.
            IMdParameterReference[] references = new IMdParameterReference[parameterReferences.size()];
            parameterReferences.elements().toArray(references);
            return references;
        }

        public virtual IMdParameterValue[] getParameterValues() {
            IMdParameterValue[] values = new IMdParameterValue[parameterValues.size()];
            parameterValues.elements().toArray(values);
            return values;
        }

        /// <summary>
        /// The copy takes the current references and values, and the copying constructor re-adds
        /// each one against the new model. Entries not delivered for that model's version are
        /// therefore left out of the copy.
        /// </summary>
        protected internal virtual IMdParameter createDynamicInstance(IMetadataProvider mdProvider, IMdModel model) {
            return new Parameter(mdProvider, model, name, caption, description, caption_key, description_key, this.getDeliveryVersion(), isVisible(), getMdGroup(), this.getCategory(), this.getDefaultValue(), this.getF4Name(), this.parameterType, this.getParameterReferences(), this.getParameterValues());
        }

        public virtual void cleanUpVersions(int maxDeliveryVersion) {
            if (parameterValues != null) {
                parameterValues.cleanUpVersions(maxDeliveryVersion);
            }
            if (parameterReferences != null) {
                parameterReferences.cleanUpVersions(maxDeliveryVersion);
            }
        }

        /// <summary>
        /// Look up or create. For example, if the model has no parameter "P", a copy is built,
        /// registered with addMdParameter and returned, so the next call for that model finds and
        /// returns the same instance. A null model returns this parameter.
        /// </summary>
        public virtual IMdParameter getForModel(IMdModel model) {
            if (model != null) {
                IMdParameter parameter = model.getMdParameter(getName());
                if (parameter != null) {
                    return parameter;
                }
                parameter = this.createDynamicInstance(getMdProvider(), model);
                ((MdModel)model).addMdParameter(parameter);
                return parameter;
            }
            return this;
        }

        protected internal override int getGlobalDeliveryVersion() {
            return 9999;
        }

        protected internal override int getGlobalItemOrderPosition(int i) {
            return i;
        }

        public virtual IMdParameterReference getParameterReference(string name) {
            IMdParameterReference parameterReference = parameterReferences.getElement(name);
            // No reference under that name gives null, unlike getParameterValue.
            if (parameterReference == null) {
                return null;
            }
            return parameterReference;
        }

        public virtual string[] getParameterReferencesNames() {
            string[] names = new string[parameterReferences.size()];
            parameterReferences.keys().toArray(names);
            return names;
        }

        public virtual IMdParameterValue getParameterValue(string name) {
            IMdParameterValue parameterValue = parameterValues.getElement(name);
            // An unknown name never gives null: each call returns a new placeholder with "Unknown"
            // texts, and the placeholder is not added to parameterValues.
            if (parameterValue == null) {
                return new MdDesignParameterValue(this, "", "Unknown", "Unknown", true, 9999);
            }
            return parameterValue;
        }

        public virtual string[] getParameterValueNames() {
            string[] names = new string[parameterValues.size()];
            parameterValues.keys().toArray(names);
            return names;
        }

        public virtual MdParameterType getType() {
            return this.parameterType;
        }

        /// <summary>
        /// Only nested references count here; a parameter with values but no references returns
        /// false.
        /// </summary>
        public virtual bool hasParameters() {
            if (parameterReferences.size() > 0) {
                return true;
            }
            return false;
        }

        public override bool isDelivered(int version) {
            return base.isDelivered(version);
        }

        public override string ToString() {
            // Lines are joined with the platform's line separator, and each value and each
            // reference is printed on its own indented line under its heading.
            string lineSeparator = System2.getProperty("line.separator");
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle));
            sb.append("[Parameter]").append(lineSeparator);
            sb.append(base.ToString()).append(lineSeparator);
            string paraType = this.parameterType == null ? "[null]" : this.parameterType.ToString();
            sb.append("  [Type] = '").append(paraType).append("'").append(lineSeparator);
            string categoryAsString = this.category == null ? "[null]" : this.category.ToString();
            sb.append("  [Category] = '").append(categoryAsString).append("'").append(lineSeparator);
            sb.append("  [F4 Name] = '");
            if (this.f4Name != null) {
                // The NONE F4 type is printed as the literal text NONE; other types are printed
                // through their own string form.
                if (!this.f4Name.Equals((object)MdParameterF4Type.NONE)) {
                    sb.append((object)this.f4Name);
                } else {
                    sb.append("NONE");
                }
            } else {
                sb.append("[null]");
            }
            sb.append("'").append(lineSeparator);
            string defaultValueAsString = this.defaultValue == null ? "[null]" : this.defaultValue;
            sb.append("  [Default Value] = '").append(defaultValueAsString).append("'").append(lineSeparator);
            sb.append("  [Parameter Values]");
            if (this.parameterValues != null) {
                if (this.parameterValues.isEmpty()) {
                    sb.append(" = [empty]");
                } else {
                    Iterator it = this.parameterValues.elements().iterator();

                    while (it.hasNext()) {
                        IMdParameterValue pv = (IMdParameterValue)it.next();
                        string pvAsString = pv.ToString();
                        sb.append(lineSeparator).append("    ").append(pvAsString);
                    }
                }
            } else {
                sb.append(" = '[null]'");
            }
            sb.append(lineSeparator);
            sb.append("  [Nested Parameters]");
            if (this.parameterReferences != null) {
                if (this.parameterReferences.isEmpty()) {
                    sb.append(" = [empty]");
                } else {
                    Iterator it2 = this.parameterReferences.elements().iterator();

                    while (it2.hasNext()) {
                        IMdParameterReference pr = (IMdParameterReference)it2.next();
                        string prAsString = pr.ToString();
                        sb.append(lineSeparator).append("    ").append(prAsString);
                    }
                }
            } else {
                sb.append(" = '[null]'");
            }
            sb.append(lineSeparator);
            return sb.resolveAndRelease();
        }

        public Parameter(IMetadataProvider mdProvider, IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdParameterCategory category, string defaultValue, MdParameterF4Type f4Name, MdParameterType parameterType)
            : base(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup) {
            // Both collections start empty; the copying constructor fills them after this
            // constructor has run.
            this.parameterReferences = new OrderedUniqueMdParameterReferenceStorage();
            this.parameterValues = new OrderedUniqueMdParameterValueStorage();
            this.category = category;
            this.defaultValue = defaultValue;
            this.f4Name = f4Name;
            this.parameterType = parameterType;
        }

        /// <summary>
        /// A copy of a parameter with its references and values, bound to the given provider and
        /// model.
        /// </summary>
        public Parameter(IMetadataProvider mdProvider, IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdParameterCategory category, string defaultValue, MdParameterF4Type f4Name, MdParameterType parameterType, IMdParameterReference[] parameterReferences, IMdParameterValue[] parameterValues)
            : this(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup, category, defaultValue, f4Name, parameterType) {
            // References are added before values, and each one goes through the add checks with
            // the new provider and model. Duplicate names in the input arrays throw, and
            // undelivered entries are dropped.
            for (int i = 0; i < parameterReferences.Length; i++) {
                addParameterReference(mdProvider, parameterReferences[i]);
            }
            for (int i = 0; i < parameterValues.Length; i++) {
                addParameterValue(mdProvider, parameterValues[i]);
            }
        }

        private readonly OrderedUniqueMdParameterReferenceStorage parameterReferences;

        private readonly OrderedUniqueMdParameterValueStorage parameterValues;

        private readonly MdParameterCategory category;

        private readonly string defaultValue;

        private readonly MdParameterF4Type f4Name;

        internal MdParameterType parameterTypeValue;

        /// <summary>
        /// Unlike the readonly fields above, the parameter type can be reassigned after
        /// construction through the internal setter, which writes parameterTypeValue.
        /// </summary>
        protected internal MdParameterType parameterType {
            get {
                return parameterTypeValue;
            }
            internal set {
                parameterTypeValue = value;
            }
        }
    }
}
