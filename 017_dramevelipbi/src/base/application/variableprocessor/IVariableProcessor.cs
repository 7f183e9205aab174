using System;
using java;
using java.util;

namespace dramevel.ip.bi.@base.application.variableprocessor
{
    using dramevel.ip.bi.@base.@event;

    using dramevel.ip.bi.@base.application.variableprocessor.variants;
    using IKVM.Attributes;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.command;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.xml;

    [Implements(new string[] { "dramevel.ip.bi.base.application.service.IService", "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.base.service.xml.IStateSerializer", "dramevel.ip.bi.base.command.ICommandProcessor" })]
    public interface IVariableProcessor : dramevel.ip.bi.@base.application.service.IService, ISessionBoundObject, IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier
    {

        /// <summary>
        /// Base type for variable events. </summary>
        static readonly EventType VARIABLES_BASE = EventType.create("VARIABLES_BASE");

        /// <summary>
        /// Base type for variable non-input enabled boolean event. The value of the event is either true or false. </summary>
        static readonly EventType VARIABLES_SUBMIT_BASE = VARIABLES_BASE.createChild("VARIABLES_SUBMIT_BASE");

        /// <summary>
        /// This EventType is fired before the variable values are submitted.
        /// </summary>
        static readonly EventType BEFORE_VARIABLES_SUBMITTED = VARIABLES_BASE.createChild("BEFORE_VARIABLES_SUBMITTED");

        /// <summary>
        /// This EventType is fired whenever one or more variable values have been changed since the last VARIABLES_SUBMITTED event.
        /// The variable changes are performed in one batch, which means that the client has to retrieve all information from the methods
        /// supplied by the manager in order to adjust their GUI.
        /// </summary>
        static readonly EventType VARIABLES_SUBMITTED = VARIABLES_BASE.createChild("VARIABLES_SUBMITTED");

        /// <summary>
        /// This EventType is fired whenever one or more state variable refresh modes have been changed since the last VARIABLES_SUBMITTED event.
        /// In response IProcessorVariable.getStateRefreshMode() returns a new state value.
        /// </summary>
        static readonly EventType VARIABLE_REFRESH_MODE = VARIABLES_BASE.createChild("VARIABLE_REFRESH_MODE");

        /// <summary>
        /// This EventType is fired whenever variable values have been changed by calling any of
        /// setClear(), setValues(), setValues(), submitValues(), cancelValues().
        /// It is fired at most once per complete change batch. Use hasChangedValues().
        /// In response to this event the IVariableProcessor and IProcessorVariables change their response to the following
        /// isSubmitted(), hasToBeSubmitted(), getCurrentValue().
        /// </summary>
        static readonly EventType VARIABLE_CHANGE = VARIABLES_BASE.createChild("VARIABLE_CHANGE");

        /// <summary>
        /// This EventType is fired whenever variable values have been changed by calling any of the
        /// setClear(), setValues(), setValues(), submitValues(), cancelValues() methods.
        /// It is fired at most once per complete change batch. Use hasChangedValues().
        /// In response to this event the IVariableProcessor and IProcessorVariables change their response to the following
        /// methods:
        ///   - isSubmitted(),
        ///   - hasToBeSubmitted(),
        ///   - getCurrentValue().
        /// </summary>
        static readonly EventType VARIABLE_VALUE_CHANGE = VARIABLE_CHANGE.createChild("VARIABLE_VALUE_CHANGE");

        /// <summary>
        /// Service type of the variable processor service. </summary>
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessorServiceDescription;Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessor;>;")]
        static readonly ServiceType SERVICE_TYPE_VARIABLE_PROCESSOR = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_VARIABLE_PROCESSOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariableProcessor).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariableProcessorServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.VariableProcessorServiceDescription).TypeHandle));

        /// <summary>
        /// This EventType is fired whenever the setup of variable values has been changed. For example variable values have been added or deleted
        /// from query.
        /// It is fired  at most once per complete change batch.
        /// </summary>
        static readonly EventType VARIABLE_SETUP_CHANGE = VARIABLE_CHANGE.createChild("VARIABLE_SETUP_CHANGE");

        // Event types for the cancel path; cancel() reverts variables and fires events.
        static readonly EventType VARIABLE_VALUE_CANCELED = VARIABLE_CHANGE.createChild("VARIABLE_VALUE_CANCELED");

        static readonly EventType VARIABLES_CANCEL = VARIABLES_BASE.createChild("VARIABLES_CANCEL");


        // State serialization options

        /// <summary>
        /// A (boolean) option forcing the serialization of the input-enabled variables only; defaults to false.
        /// </summary>
        new const long XML_MODE_ONLY_INPUT_ENABLED = 1L << 5;

        /// <summary>
        /// A (boolean) option not serializing the current state variables; defaults to false.
        /// </summary>
        new const long XML_MODE_OMIT_STATE_VARIABLES = 1L << 6;

        // Constant used by setState and getState

        new const string DOM_ATTRIBUTE_IS_STATE_VARIABLE = "isStateVariable";

        // XML names used by writeStateIntoDom: a VARIABLE_PROCESSOR element wraps a VARIABLES
        // element, which contains the VARIABLE entries.
        new const string DOM_VARIABLE_PROCESSOR = "VARIABLE_PROCESSOR";

        new const string DOM_VARIABLES = "VARIABLES";

        new const string DOM_VARIABLE = "VARIABLE";

        // Element name for hierarchy-node variable flat mode in the state XML.
        new const string DOM_VARIABLE_HNV_FLAT_MODE = "VARIABLE_HNV_FLAT_MODE";

        //Methoden


        /// <summary>
        /// Returns the root variable processor of this variable processor. This root variable
        /// processor might be a composite collecting the variables of several variable processors ("composition node").
        /// If an application uses a single variable processor to submit variables then this method returns the same as
        /// getRootVariableProcessor(). It is recommended to use this variable processor for variable submission, because
        /// this is more efficient.
        /// </summary>
        /// <returns> the root variable processor of this variable processor </returns>
        IVariableProcessor getRootVariableProcessor();

        /// <summary>
        /// Returns true if the variable processor contains input variables which are uncommitted, that is have not been submitted, or which were canceled since the last change batch.
        /// </summary>
        bool hasChangedValues();

        /// <summary>
        /// Checks if the variable values suffice the conditions of the assigned check tables, if check tables are used. Returns true
        /// if the values are valid.
        /// </summary>
        /// <param name="fireValueChangeEvent"> if true a value change event is fired.
        /// </param>
        /// <returns> true if the variable values are ok, false if at least one value is not valid. </returns>
        bool checkValues(bool fireValueChangeEvent);

        /// <summary>
        /// Returns true if the variable values are unchanged and have been submitted. Calling cancelValues() on the enclosing
        /// IVariableProcessor brings the variable values to their last submitted values. Calling setValues(value, false)
        /// and setClear(false) does not change isSubmitted(). You can check if there are changes which have not been submitted
        /// with the call have hasChangedValues.
        /// </summary>
        bool isSubmitted();

        // Submits the pending variable values; prefer the root processor, which is documented as
        // more efficient.
        bool submitVariables();

        /// <summary>
        ///  Returns list of variables. returned variable will be null for non existing variables. Changing the elements in the passed input array doesn't change the variables stored in the variable processor.
        ///  Changing the passed variables also doesn't change the variable processor itseld!
        /// </summary>
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        List getVariablesByTechnicalName(string technicalName);

        /// <summary>
        /// Checks if the variable values suffice the conditions of the assigned check tables, if check tables are used. Returns true
        /// if the values are valid.
        /// </summary>
        /// <returns> true if the variable values are ok, false if at least one value is not valid. </returns>
        bool checkValues();

        /// <summary>
        /// Supplies selector with sample values. If the changed values of the selectors submits to false, no sample values are used.
        /// </summary>
        /// <param name="fireValueChangeEvent"> does an immediate refresh
        /// </param>
        /// <returns> true if the variable values are ok, false if at least one value is not valid. </returns>
        bool applySampleValues(bool fireValueChangeEvent);

        /// <summary>
        /// Returns the variable with the requested technical name.
        /// </summary>
        /// <param name="technicalName"> the technical name </param>
        /// <returns> the variable with the name; null if it doesn't exist </returns>
        IProcessorVariable getVariable(string technicalName);

        /// <summary>
        /// Returns the variables.
        /// </summary>
        /// <returns> the list of variables. </returns>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        List getVariables();

        /// <summary>
        /// Returns true if the processor fires VARIABLE_CHANGED events, i.e. requests a refresh of selection space.
        /// This can typically be avoided by non-input variables, for example in the cockpit.
        /// </summary>
        /// <returns> true if variables have to be submitted by the application author. </returns>
        bool hasInputVariables();

        /// <summary>
        /// Returns variables for which a submit is necessary to refresh the query selection space,
        /// typically the query runtime as sent to the backend. This excludes variables
        /// such as in-cockpit are local, or work on a separate query runtime.
        /// </summary>
        /// <returns> array of relevant variables
        /// </returns>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        List getInputVariables();

        /**
         * 	Determine whether the variable processor contains state variables.
         */
        bool hasStateVariables();

        /// <summary>
        /// Returns a list of the variables, typically with an internalKeyToString().
        /// </summary>
        string getDisplayString();

        /// <summary>
        /// Returns a list of the state variables.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        List getStateVariables();

        /**
         * Derive state variable set from state variable xml. This is only relevant for a root VP.
         */
        void synchronizeStateVariables();

        /// <summary>
        /// Returns true if the variable is part of the variable container.
        /// </summary>
        /// <param name="o"> object to look for. </param>
        /// <returns> true if the variable is listed in this variable container. </returns>
        bool contains(object o);

        // When this returns false, getVariantCatalog and applyVariant are not expected to be
        // usable.
        bool supportsVariants();

        /**
         * May return null if externally stored
         */
        IVariantCatalog getVariantCatalog();

        /// <summary>
        /// Applies a variant.
        /// </summary>
        /// <param name="variant"> variant to be applied </param>
        /// <returns> true if variant applied successfully
        ///  </returns>
        bool applyVariant(IVariant variant);

        /// <summary>
        /// Returns the variant applied latest.
        /// </summary>
        /// <returns> variant applied latest </returns>
        IVariant getCurrentVariant();

        /// <summary>
        /// Fill the supplied dom according to the supplied state variables with
        /// the wrapping VARIABLE_PROCESSOR and VARIABLES element, including state variables.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Collection<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)V")]
        void writeStateIntoDom(IDomWriter idw, long xmlMode, Collection c);

        /// <summary>
        /// Returns a list of all variable requestors in the variable processor.
        /// </summary>
        /// <returns> list of variable requestors </returns>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
        List getVariableRequestors();

        /// <summary>
        /// checks wether this variableProcessor supports the given variant context type.
        /// </summary>
        bool supportsVariantContextType(VariantContextType vct);

        /// <summary>
        /// Reverts all canceled variables to their last submitted value and fires events.
        /// </summary>
        void cancel();

        /// <summary>
        /// Returns true cancel is supported.
        /// </summary>
        bool supportsVariableCancel();
    }

}
