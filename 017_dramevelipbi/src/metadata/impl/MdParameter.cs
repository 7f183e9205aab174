/*
 * Holds the metadata for one parameter: its category, type, group, default value, F4 setting,
 * named values and nested parameter references. Callers fill it through the setters and add
 * methods. They then call updateNestedParameterReferences once. That call sets the finished flag,
 * resolves every nested reference and checks how many references the category allows. After that,
 * getNestedParametersInternal becomes usable and addNestedParameterReference throws. Several
 * interface operations throw "Not supported function.", and ToString builds a multi-line dump with
 * a pooled builder.
 */
using System;
using java;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.definition;
using dramevel.ip.bi.web.metadata.impl;

namespace dramevel.ip.bi.metadata.impl {

    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.metadata.IMdParameter" })]
    public sealed class MdParameter : MdName, IMdParameter, IMdName {

        // Passes a null metadata provider to the base class; both ordered storages are created
        // here, so the value and reference collections are never null after construction.
        public MdParameter(MdModel mdModel): base((dramevel.ip.bi.web.metadata.definition.IMetadataProvider) null, (IMdModel) mdModel) {
            parameterValues = new OrderedUniqueMdParameterValueStorage();
            parameterReferences = new OrderedUniqueMdParameterReferenceStorage();
        }

        public void setCategory(MdParameterCategory category) {
            this.category = category;
        }

        
        // A null name, or a name the model cannot resolve to a group, leaves the previously
        // assigned group in place rather than clearing it.
        public void setGroupName(string groupName) {
            if (groupName != null) {
                IMdGroup mdGroup = getMdModel().getMdGroup(groupName);
                if (mdGroup != null) {
                    this.mdGroup = mdGroup;
                }
            }
        }

        public void setType(MdParameterType type) {
            parameterType = type;
        }

        
        // The field is cleared first, so null or the "%NV%" marker both result in no default, even
        // if one was set before. Because the empty-string branch reads parameterType, setType must
        // be called before this method for that branch to use the right type. Example: with type
        // INTEGER, "" yields null; with a type outside the listed six, "" is stored as "".
        public void setDefaultValue(string defaultValue) {
            this.defaultValue = null;
            if (defaultValue == null) {
                return;
            }
            if (java.lang.String.instancehelper_equals("%NV%", (object) defaultValue)) {
                return;
            }
            if (java.lang.String.instancehelper_equals("", (object) defaultValue)) {
                if (parameterType == MdParameterType.COLOR || parameterType == MdParameterType.DATE || parameterType == MdParameterType.INTEGER || parameterType == MdParameterType.NUMBER || parameterType == MdParameterType.OPAQUE_XML || parameterType == MdParameterType.URN) {
                    return;
                }
                this.defaultValue = "";
            }
            else {
                this.defaultValue = defaultValue;
            }
        }

        public void setF4Name(MdParameterF4Type f4type) {
            f4Name = f4type;
        }

        
        // The new value is created with this parameter's provider and model and stored under its
        // own name as the key.
        public void addParameterValue(string name, string caption, string description) {
            MdParameterValue mdParameterValue = new MdParameterValue(getMdProvider(), getMdModel());
            mdParameterValue.setName(name);
            mdParameterValue.setCaption(caption);
            mdParameterValue.setDescription(description);
            parameterValues.addElement(name, mdParameterValue);
        }

        
        // References may be added only while the parameter is not finished; after
        // updateNestedParameterReferences this throws an internal error.
        public void addNestedParameterReference(string parameterName, bool mandatory) {
            int isMandatory = mandatory ? 1 : 0;
            if (finished) {
                BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Internal error."));
            }
            MdParameterReference mdParameterReference = new MdParameterReference(getMdModel());
            mdParameterReference.setParameterName(parameterName);
            mdParameterReference.setMandatory(isMandatory != 0);
            // The reference is keyed by the referenced parameter's name.
            parameterReferences.addElement(parameterName, mdParameterReference);
        }

        
        // Seals the parameter; a second call throws. The finished flag is set before anything
        // else, because getNestedParametersInternal refuses to run until it is true. As a result,
        // a failure in the checks below still leaves the parameter finished. Each nested reference
        // gets updateParameterReference before the category rules are applied.
        public void updateNestedParameterReferences() {
            if (finished) {
                BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Internal error."));
            }
            finished = true;
            IMdParameterReference[] array = getNestedParametersInternal();
            IMdParameterReference[] array2 = array;
            int count = array2.Length;
            int index = 0;
            for (; index < count; index++) {
                IMdParameterReference parameterReference = array2[index];
                MdParameterReference mdParameterReference = (MdParameterReference) parameterReference;
                mdParameterReference.updateParameterReference();
            }
            // A missing category is rejected here, after the references have already been updated.
            if (category == null) {
                BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("Parameter category cannot be null: ").append(getName()).ToString()));
            }
            // Count rules by category: ATOMIC and INTERNAL_PARAMETER accept any number of
            // references. CHOICE needs exactly one when the type is BOOL and at least one
            // otherwise. COLLECTION needs at least one. ORDERED_LIST and UNORDERED_LIST need
            // exactly one. Any other category throws. Example: a BOOL CHOICE with two references
            // throws.
            if (category != MdParameterCategory.ATOMIC) {
                if (category == MdParameterCategory.CHOICE) {
                    if (parameterType == MdParameterType.BOOL) {
                        if (array.Length != 1) {
                            BIBaseRuntimeException.ne();
                            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("Boolean choice parameters must have exactely one nested parameter: ").append(getName()).ToString()));
                        }
                    }
                    else if (array.Length < 1) {
                        BIBaseRuntimeException.ne();
                        throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("Choice parameters must have one or more nested parameters: ").append(getName()).ToString()));
                    }
                    return;
                }
                if (category == MdParameterCategory.COLLECTION) {
                    // COLLECTION shares the "Choice parameters" message text with the CHOICE rule
                    // above.
                    if (array.Length < 1) {
                        BIBaseRuntimeException.ne();
                        throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("Choice parameters must have one or more nested parameters: ").append(getName()).ToString()));
                    }
                    return;
                }
                if (category != MdParameterCategory.INTERNAL_PARAMETER) {
                    if (category == MdParameterCategory.ORDERED_LIST) {
                        if (array.Length != 1) {
                            BIBaseRuntimeException.ne();
                            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("List parameters must have exactely one nested parameter: ").append(getName()).ToString()));
                        }
                    }
                    else if (category == MdParameterCategory.UNORDERED_LIST) {
                        if (array.Length != 1) {
                            BIBaseRuntimeException.ne();
                            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("List parameters must have exactely one nested parameter: ").append(getName()).ToString()));
                        }
                    }
                    else {
                        BIBaseRuntimeException.ne();
                        throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(new java.lang.StringBuilder("Unknown parameter category: ").append(getName()).ToString()));
                    }
                }
            }
        }

        
        // Only valid once finished. The array is built from the storage on the first call and
        // cached. That cache can stay valid because no references can be added after finishing.
        // Each call returns a clone, so a caller that rewrites slots in its copy does not change
        // the cached array.
        public IMdParameterReference[] getNestedParametersInternal() {
            if (!finished) {
                BIBaseRuntimeException.ne();
                throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Internal error."));
            }
            if (parameterReferencesArray == null) {
                parameterReferencesArray = parameterReferences.toArray();
            }
            return (IMdParameterReference[]) (object) java.lang.Object.instancehelper_clone((object)parameterReferencesArray);
        }

        public MdParameterType getType() {
            return parameterType;
        }

        
        // Same setup as the model-only constructor, but keeps the given provider, which
        // addParameterValue later passes to each new value.
        public MdParameter(dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, MdModel mdModel): base(mdProvider, (IMdModel) mdModel) {
            parameterValues = new OrderedUniqueMdParameterValueStorage();
            parameterReferences = new OrderedUniqueMdParameterReferenceStorage();
        }

        public MdParameterCategory getCategory() {
            return category;
        }

        public IMdGroup getMdGroup() {
            return mdGroup;
        }

        public string getDefaultValue() {
            return defaultValue;
        }

        
        // Looks up a value by the name it was added under.
        public IMdParameterValue getParameterValue(string name) {
            IMdParameterValue mdParameterValue = parameterValues.getElement(name);
            return mdParameterValue;
        }

        
        // The target array is sized from size(), so toKeyArray can fill it with exactly one slot
        // per stored value.
        public string[] getParameterValueNames() {
            int length = parameterValues.size();
            string[] array = new string[length];
            array = parameterValues.toKeyArray(array);
            return array;
        }

        
        // Unlike getNestedParametersInternal, this and getParameterReferences read the storages
        // directly and work whether or not the parameter is finished.
        public IMdParameterValue[] getParameterValues() {
            IMdParameterValue[] result = parameterValues.toArray();
            return result;
        }

        
        public IMdParameterReference getParameterReference(string name) {
            IMdParameterReference mdParameterReference = parameterReferences.getElement(name);
            return mdParameterReference;
        }

        
        public string[] getParameterReferencesNames() {
            int length = parameterReferences.size();
            string[] array = new string[length];
            array = parameterReferences.toKeyArray(array);
            return array;
        }

        
        public IMdParameterReference[] getParameterReferences() {
            IMdParameterReference[] result = parameterReferences.toArray();
            return result;
        }

        
        // Only nested references count; a parameter with values but no references returns false.
        public bool hasParameters() {
            int hasAny;
            if (parameterReferences.isEmpty()) {
                hasAny = 0;
            }
            else {
                hasAny = 1;
            }
            return hasAny != 0;
        }

        public MdParameterF4Type getF4Name() {
            return f4Name;
        }

        
        // Produces one labelled line per field, separated by the platform line separator. The
        // builder taken from the factory is released by resolveAndRelease at the end, so every
        // path must reach that call. A null group, type or category is printed as "[null]". A null
        // default prints as empty quotes.
        public override string ToString() {
            string property = java.lang.System2.getProperty("line.separator");
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(
                ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdParameter).TypeHandle));
            nextAvailable.append("[Parameter]").append(property);
            nextAvailable.append(base.ToString()).append(property);
            string value;
            if (mdGroup == null) {
                value = "[null]";
            }
            else {
                value = mdGroup.getName();
            }
            nextAvailable.append("  [MdGroup] = '").append(value).append("'").append(property);
            string value2;
            if (parameterType == null) {
                value2 = "[null]";
            }
            else {
                value2 = ((object) parameterType).ToString();
            }
            nextAvailable.append("  [Type] = '").append(value2).append("'").append(property);
            string value3;
            if (category == null) {
                value3 = "[null]";
            }
            else {
                value3 = ((object) category).ToString();
            }
            nextAvailable.append("  [Category] = '").append(value3).append("'").append(property);
            // A null F4 setting and the NONE setting both print as NONE.
            nextAvailable.append("  [F4 Name] = '");
            if (f4Name != null) {
                if (!f4Name.Equals(MdParameterF4Type.NONE)) {
                    nextAvailable.append((object) f4Name);
                }
                else {
                    nextAvailable.append("NONE");
                }
            }
            else {
                nextAvailable.append("NONE");
            }
            nextAvailable.append("'").append(property);
            string value4;
            if (defaultValue == null) {
                value4 = "";
            }
            else {
                value4 = defaultValue;
            }
            nextAvailable.append("  [Default Value] = '").append(value4).append("'").append(property);
            // Each stored value, and later each nested reference, goes on its own line indented by
            // four spaces; an empty collection prints "[empty]" instead.
            nextAvailable.append("  [Parameter Values]");
            if (parameterValues != null) {
                if (parameterValues.isEmpty()) {
                    nextAvailable.append(" = [empty]");
                }
                else {
                    java.util.Iterator iterator = parameterValues.elements().iterator();
                    while (iterator.hasNext()) {
                        IMdParameterValue mdParameterValue = (IMdParameterValue) iterator.next();
                        string entry = ((java.lang.Object) mdParameterValue).ToString();
                        nextAvailable.append(property).append("    ").append(entry);
                    }
                }
            }
            else {
                nextAvailable.append(" = '[null]'");
            }
            nextAvailable.append(property);
            nextAvailable.append("  [Nested Parameters]");
            if (parameterReferences != null) {
                if (parameterReferences.isEmpty()) {
                    nextAvailable.append(" = [empty]");
                }
                else {
                    java.util.Iterator iterator2 = parameterReferences.elements().iterator();
                    while (iterator2.hasNext()) {
                        IMdParameterReference mdParameterReference = (IMdParameterReference) iterator2.next();
                        string entry = ((java.lang.Object) mdParameterReference).ToString();
                        nextAvailable.append(property).append("    ").append(entry);
                    }
                }
            }
            else {
                nextAvailable.append(" = '[null]'");
            }
            nextAvailable.append(property);
            return nextAvailable.resolveAndRelease();
        }

        
        // Version handling is not supported for this type; this method, setDeliveryVersion and
        // isDelivered always throw.
        public void cleanUpVersions(int maxDeliveryVersion) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        
        public void setDeliveryVersion(int version) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        
        public bool isDelivered(int maxVersion) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        
        // Visibility depends only on the type: HIDDEN is invisible and every other type is
        // visible. Equals is called on the stored type, so setType must have run first.
        public bool isVisible() {
            int visible;
            if (getType().Equals(MdParameterType.HIDDEN)) {
                visible = 0;
            }
            else {
                visible = 1;
            }
            return visible != 0;
        }

        
        // Model-specific lookup is not supported and always throws.
        public IMdParameter getForModel(IMdModel model) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        
        // Delegates straight to the base class.
        public override java.lang.Class getClassForLocalization() {
            return base.getClassForLocalization();
        }

        
        // Adding prepared references or values through the interface is not supported; use
        // addNestedParameterReference or the three-string addParameterValue instead.
        public void addParameterReference(dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, IMdParameterReference parameterReference) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        
        public void addParameterValue(dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, IMdParameterValue parameterValue) {
            BIBaseRuntimeException.ne();
            throw java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
        }

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private OrderedUniqueMdParameterValueStorage parameterValues;

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private OrderedUniqueMdParameterReferenceStorage parameterReferences;

        // Must be non-null by the time updateNestedParameterReferences runs, otherwise that call
        // throws.
        private MdParameterCategory category;

        // Set only when setGroupName resolves a name through the model.
        private IMdGroup mdGroup;

        // Read by setDefaultValue for empty-string handling and by isVisible.
        private MdParameterType parameterType;

        // Null means no default; "" is kept only for types outside the numeric, date, color, XML
        // and URN set.
        private string defaultValue;

        
        // Switches from false to true exactly once, in updateNestedParameterReferences; it gates
        // both adding references and reading the cached array.
        private bool finished;

        
        // Lazily built snapshot of the nested references; it stays null until the first
        // getNestedParametersInternal call.
        private IMdParameterReference[] parameterReferencesArray;

        // Printed as NONE in ToString when null.
        private MdParameterF4Type f4Name;
    }
}
