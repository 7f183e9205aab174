/*
 * Abstract base for a variable whose metadata comes from a JSON object and whose context comes
 * from the owning query view. Getters read keys from the JSON object on every call, while
 * processor, session anchor, application properties and info-provider name come from that view.
 * Subclasses implement value checking, the variable type and the submitted-value hooks. Optional
 * capabilities such as input strings, personalization, DOM state and sample values are reported
 * unsupported: their supports/has queries return false and the matching actions throw
 * UnsupportedOperationException. The constructor registers the owning view and any blending source
 * as requestors, and destroy empties that list again.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables {
    [Implements(new string[] {"dramevel.ip.bi.base.application.variableproces" +
                              "sor.IProcessorVariableBase"})]
    public abstract class INAVariable : EventSource, IProcessorVariableBase {
        // Holds the owning view, followed by its blending source when one exists.
        // getBaseRequestors hands out this list object itself, so its contents change when destroy
        // runs.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variablepro" +
                   "cessor/IVariableRequestor;>;")]
        private List requestors;

        // Owning query view. It provides the info-provider name, the application properties, the
        // variable processor and the session anchor.
        [Modifiers(Modifiers.Protected | Modifiers.Final)] protected internal INAQueryView selector;

        // Metadata source read lazily. The keys used are Name, Description, InputEnabled,
        // ValueType, InputType, ScreenOrder and ProcessingPriority.
        [Modifiers(Modifiers.Protected | Modifiers.Final)]
        protected internal IJsonObject jsonObject;

        // Subclasses implement the check; the parameterless checkValue overload calls this with
        // false.
        [HideFromReflection]
        public abstract bool checkValue(bool flag);

        public abstract VariableType getVariableType();

        internal abstract void storeSubmittedValue();

        internal abstract void restoreSubmittedValue();

        internal abstract bool haveValuesChangedSinceLastSubmit();

        internal abstract void copyContent( INAVariable source);

        [LineNumberTable(86)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getTechnicalName() {
            // Name is also the only key that getJSONObject writes and one of the two fields that
            // isCompatible compares.
            return jsonObject.getString("Name");
        }

        [LineNumberTable(46)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getName() {
            // Prefixes the technical name with the info provider's name, so provider "P1" and Name
            // "V1" give "P1/V1"; String.valueOf renders a null provider name as "null".
            return new StringBuilder(String.valueOf(selector.getInfoProvider().getName()))
                   .append("/")
                   .append(getTechnicalName())
                   .ToString();
        }

        [LineNumberTable(new byte[] {71, 127, 0, 113, 181})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getProcessingPriority() {
            // When the property is set, the stored priority p becomes max - p + 1. With a maximum
            // of 5, p=1 becomes 5 and p=5 becomes 1, which reverses the order while keeping the
            // same range.
            if (selector.getApplication()
                        .getProperties()
                        .getBooleanValue(
                             "PROPERTY_REVERSE_VARIABLE_PROCESSING_PRIORITY_HANA")) {
                int i = selector.getVariableProcessorInternal()
                                .getMaximumProcessingPriority();
                return i - jsonObject.getInt("ProcessingPriority") + 1;
            }
            return jsonObject.getInt("ProcessingPriority");
        }

        [LineNumberTable(81)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual INAVariableProcessor getProcessor() {
            return selector.getVariableProcessorInternal();
        }

        // Returns this instance; the IProcessorVariable.getVariable bridge relies on it.
        public virtual INAVariable getVariable() {
            return this;
        }

        [LineNumberTable(new byte[]
                  {159, 177, 8, 171, 103, 103, 109, 112, 146})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal INAVariable( INAQueryView selector,  IJsonObject jsonObject) {
            // The list is created before the view is added. The owning view always goes first; the
            // blending source is appended only when the view reports one.
            requestors = new ArrayList();
            this.selector = selector;
            this.jsonObject = jsonObject;
            requestors.add(selector);
            if (selector.getBlendingSource() != null)
                requestors.add(selector.getBlendingSource());
        }

        public virtual bool hasAlternativeName() {
            return false;
        }

        [LineNumberTable(56)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getAlternativeName() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(61)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getText() {
            return jsonObject.getString("Description");
        }

        public virtual bool isStateVariable() {
            return false;
        }

        [LineNumberTable(71)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isInputEnabled() {
            return jsonObject.getBoolean("InputEnabled");
        }

        public virtual bool hasVariableSubType() {
            return false;
        }

        public virtual VariableSubType getVariableSubType() {
            return null;
        }

        [LineNumberTable(new byte[] {54, 113})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ValueType getValueType() {
            // The raw ValueType string goes through INAConverter to become the framework's
            // ValueType.
            string str = jsonObject.getString("ValueType");
            return INAConverter.convertMemberSQLTypeToBics(str);
        }

        [LineNumberTable(new byte[] {60, 98, 113})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isMandatory() {
            // The comparison is exact and case-sensitive, so only InputType "Optional" makes a
            // variable optional; any other text counts as mandatory.
            return !String.instancehelper_equals(jsonObject.getString("InputType"),
                                                 "Optional");
        }

        public virtual bool supportsValueHelp() {
            return true;
        }

        [LineNumberTable(135)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int getScreenOrder() {
            return jsonObject.getInt("ScreenOrder");
        }

        [LineNumberTable(141)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool applySampleValue(bool flag) {
            // Sample values are not supported at this level.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(147)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDisplayString() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        // String input is reported as unsupported, and each input-string method below throws
        // rather than returning a default.
        public virtual bool supportsStringInput() {
            return false;
        }

        [LineNumberTable(159)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasInputString() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(165)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getInputString() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(171)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string input) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(177)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string input, bool flag) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(183)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool validateInputString(string input) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        // Personalization is reported as absent and unsupported, and the three personalization
        // actions below throw.
        public virtual bool supportsPersonalization() {
            return false;
        }

        public virtual bool hasPersonalization() {
            return false;
        }

        [LineNumberTable(198)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void applyPersonalization() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(203)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void savePersonalization() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(208)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removePersonalization() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(213)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // Uses the provider-qualified name, so log output includes the info provider.
            return getName();
        }

        [LineNumberTable(218)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool checkValue() {
            return checkValue(false);
        }

        [LineNumberTable(223)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MergeState isMerged() {
            // Variables at this level never report a merge.
            return MergeState.NOT_MERGED;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variablepro" +
                   "cessor/IVariableRequestor;>;")]
        public virtual List getBaseRequestors() {
            return requestors;
        }

        [LineNumberTable(new byte[] {160, 119, 107, 159, 12})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isCompatible( IVariable other) {
            // Matches only another INAVariable with the same variable type and technical name. The
            // info provider is not compared, so same-named variables from different views count as
            // compatible.
            if (other is INAVariable)
                return other.getVariableType() == getVariableType()
                       && String.instancehelper_equals(other.getTechnicalName(), getTechnicalName());
            return false;
        }

        [LineNumberTable(242)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setValue( IVariable variable) {
            // Setting a value from another variable, parameter commands and DOM state persistence
            // all throw here.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(248)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool processSetValueCommand( IParameterList parameters) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(254)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool readStateFromDom( IDomReader reader,  bool flag) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(260)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeStateIntoDom( IDomWriter writer, long flags) {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(265)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISessionAnchor getSessionAnchor() {
            // The variable shares the session anchor of its owning view.
            return selector.getSessionAnchor();
        }

        [LineNumberTable(new byte[] {160, 155, 102, 114})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IJsonObject getJSONObject() {
            // Builds a new object holding only Name rather than returning the stored metadata
            // object.
            IJsonObject iJsonObject = JsonService.newJsonObject();
            iJsonObject.put("Name", getTechnicalName());
            return iJsonObject;
        }

        [LineNumberTable(new byte[] {160, 171, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isParameter() {
            // Uses the possibly reversed priority. With the reverse property on and a maximum of
            // 5, a stored priority of 1 becomes 5, so the variable is no longer a parameter.
            int i = getProcessingPriority();
            if (i == 1 || i == 2)
                return true;
            return false;
        }

        [LineNumberTable(new byte[] {160, 185, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy() {
            // Only clears the requestor list, after which getBaseRequestors returns an empty list.
            requestors.clear();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        IVariableProcessor IProcessorVariable.getProcessor() {
            // Interface-typed bridge to the public getProcessor, which returns the view's internal
            // variable processor.
            return
                getProcessor();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        IVariable IProcessorVariable.getVariable() {
            return getVariable();
        }
    }
}
