/*
 * Wraps a provider-side processor variable for the consumer side. setup stores the owning selector
 * processor and the provider variable; almost all variable calls go straight to the provider
 * variable, while the session anchor comes from the processor. Subclasses supply the parts that
 * depend on the value type: the sample value, the display string, input-string support and
 * validation, setValue and reading state from a DOM. Writing state goes through a serializer built
 * from the session anchor, and destroy drops both references before the base cleanup. setup must
 * run before any delegating call, since both fields start null.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    /// <summary>
    /// The consumer side of a processor variable. It wraps the provider's processor variable,
    /// hands the common variable calls on to it and leaves the value handling of each type to
    /// its subclass.
    /// </summary>
    public abstract class VariableBase : EventSource, IVariableBaseInt, IProcessorVariableBaseInt, IProcessorVariableBase, IProcessorVariable, IVariable, IObject, IInputEnabled, IVariableBase, IEventSourceBase, IEventSource, IStateDomReader, IStateDomWriter, IEventListener
    {
        /// <summary>
        /// Owning processor; source of the session anchor and the result of getProcessor. Set in
        /// setup and cleared in destroy.
        /// </summary>
        protected internal IVariableProcessorBaseSelector processor;

        /// <summary>
        /// The wrapped variable that receives nearly every delegated call.
        /// </summary>
        protected internal IProcessorVariableBase providerProcessorVariable;

        /// <summary>
        /// Must be called before any other member is used; calling it again replaces both
        /// references.
        /// </summary>
        public virtual void setup(IVariableProcessorBaseSelector processor, IProcessorVariableBase providerProcessorVariable)
        {
            this.processor = processor;
            this.providerProcessorVariable = providerProcessorVariable;
        }

        public override ISessionAnchor getSessionAnchor()
        {
            // Delegates to the processor, so before setup or after destroy this throws
            // NullReferenceException.
            return processor.getSessionAnchor();
        }

        public virtual IProcessorVariableBase getProviderProcessorVariable()
        {
            return providerProcessorVariable;
        }

        public virtual IVariable getVariable()
        {
            // Returns the provider's variable, not this wrapper.
            return providerProcessorVariable.getVariable();
        }

        public virtual IVariableProcessor getProcessor()
        {
            return processor;
        }

        public virtual string getName()
        {
            return providerProcessorVariable.getName();
        }

        public virtual bool isStateVariable()
        {
            return providerProcessorVariable.isStateVariable();
        }

        public virtual string getText()
        {
            return providerProcessorVariable.getText();
        }

        public virtual string getAlternativeName()
        {
            return providerProcessorVariable.getAlternativeName();
        }

        public virtual bool hasAlternativeName()
        {
            return providerProcessorVariable.hasAlternativeName();
        }

        public virtual string getTechnicalName()
        {
            return providerProcessorVariable.getTechnicalName();
        }

        public virtual VariableType getVariableType()
        {
            return providerProcessorVariable.getVariableType();
        }

        public virtual bool hasVariableSubType()
        {
            return providerProcessorVariable.hasVariableSubType();
        }

        public virtual VariableSubType getVariableSubType()
        {
            return providerProcessorVariable.getVariableSubType();
        }

        public virtual ValueType getValueType()
        {
            return providerProcessorVariable.getValueType();
        }

        public virtual bool isMandatory()
        {
            return providerProcessorVariable.isMandatory();
        }

        public virtual bool supportsValueHelp()
        {
            return providerProcessorVariable.supportsValueHelp();
        }

        public virtual bool checkValue()
        {
            return providerProcessorVariable.checkValue();
        }

        public virtual bool checkValue(bool noMessages)
        {
            return providerProcessorVariable.checkValue(noMessages);
        }

        /// <summary>
        /// Sets the sample value of the variable's type and tells whether the provider accepts it.
        /// </summary>
        public virtual bool applySampleValue(bool noMessages)
        {
            // The subclass writes the sample value first so that the following check sees it;
            // nothing restores the earlier value when the check fails.
            applySampleValueInternal();
            return checkValue(noMessages);
        }

        /// <summary>
        /// Each subclass writes a sample value suited to its value type.
        /// </summary>
        protected internal abstract void applySampleValueInternal();

        public virtual bool isInputEnabled()
        {
            return providerProcessorVariable.isInputEnabled();
        }

        public abstract string getDisplayString();

        public virtual bool supportsPersonalization()
        {
            return providerProcessorVariable.supportsPersonalization();
        }

        public virtual bool hasPersonalization()
        {
            return providerProcessorVariable.hasPersonalization();
        }

        public virtual void applyPersonalization()
        {
            providerProcessorVariable.applyPersonalization();
        }

        public virtual void savePersonalization()
        {
            providerProcessorVariable.savePersonalization();
        }

        public virtual void removePersonalization()
        {
            providerProcessorVariable.removePersonalization();
        }

        public virtual int getProcessingPriority()
        {
            return providerProcessorVariable.getProcessingPriority();
        }

        public virtual MergeState isMerged()
        {
            return providerProcessorVariable.isMerged();
        }

        public virtual java.util.List getBaseRequestors()
        {
            return providerProcessorVariable.getBaseRequestors();
        }

        /// <summary>
        /// Subclasses decide whether string input applies; processSetValueCommand reads the input
        /// string only when this returns true.
        /// </summary>
        public abstract bool supportsStringInput();

        public abstract bool hasInputString();

        public abstract string getInputString();

        public virtual bool setInputString(string value)
        {
            // false means messages are not suppressed.
            return setInputString(value, false);
        }

        public virtual bool setInputString(string value, bool noMessages)
        {
            // Setting goes to the provider even though support for string input is decided by the
            // subclass.
            return providerProcessorVariable.setInputString(value, noMessages);
        }

        /// <summary>
        /// Only checks the string; setting it is done by setInputString.
        /// </summary>
        public abstract bool validateInputString(string value);

        public virtual bool isCompatible(IVariable variable)
        {
            return providerProcessorVariable.isCompatible(variable);
        }

        /// <summary>
        /// Subclasses copy the value of another variable into this one.
        /// </summary>
        public abstract void setValue(IVariable variable);

        /// <summary>
        /// Takes the value from the input string of the command; returns false when the command
        /// holds none, so that the subclass can look at it.
        /// </summary>
        public virtual bool processSetValueCommand(IParameterList variableValueParameterList)
        {
            string name = SharedMetadataParameter.VARIABLE_INPUT_STRING.getName();
            // Both conditions must hold: if the list lacks the input-string parameter, the result
            // is false. A present string that the provider rejects also yields false, so false
            // alone does not show that the string was missing.
            if (supportsStringInput() && variableValueParameterList.exists(name))
            {
                return setInputString(variableValueParameterList.getValue(name));
            }
            return false;
        }

        /// <summary>
        /// defaultState is passed through to the subclass, which reads its own value from the DOM.
        /// </summary>
        public abstract bool readStateFromDom(IDomReader domReader, bool defaultState);

        public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            // A new serializer is built from this variable's session anchor on each call, so this
            // needs setup to have run.
            IStateDomSerializer serializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
            serializer.serializeVariable(this, domWriter, mode);
        }

        /// <summary>
        /// Ignores every event; subclasses may override to react.
        /// </summary>
        public virtual void onEvent(IEvent @event)
        {
        }

        public override void destroy()
        {
            // References are cleared before the base cleanup; later delegating calls then throw
            // NullReferenceException.
            processor = null;
            providerProcessorVariable = null;
            base.destroy();
        }
    }
}
