/*
 * Wraps a backend planning sequence that is created, run and closed through RFC functions on the
 * RFC proxy. setupService builds the event helper that every event method uses. initialization
 * then calls the create function and sets up a data area service that listens to the proxy. It
 * also stores the returned sequence handle, the changed-data, ard and file-upload settings, and
 * wraps the variable processor in an external variable container. execute checks variables, then
 * calls the execute function with the handle. destroy, also reached through cancel, detaches the
 * data area and may call the close function. setupService must run before initialization, and
 * initialization before execute.
 */
using java;
using java.lang;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.planning.impl
{
    public class PlanningSequence : RfcServiceWithVariables, IPlanningSequence
    {
        /// <summary>
        /// Gives true only when a capability service exists and reports REUSABLE_PLANNING_OBJECTS
        /// as supported with argument 2. A null capability service gives false, and initialization
        /// then forces ard to false whatever the description asked for.
        /// </summary>
        private bool isReuseOfPlanningSequenceSupported()
        {
            ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
            return (object)capabilityService != null && capabilityService.isSupported((SystemCapability)BWProviderCapability.REUSABLE_PLANNING_OBJECTS, 2);
        }

        /// <summary>
        /// The variant context type and name from this method and the next are handed to the
        /// external variable container in initialization. Because the name is the sequence name,
        /// variants are grouped per sequence.
        /// </summary>
        public override VariantContextType getDefaultVariableVariantContextType()
        {
            return IPlanningSequence.VARIABLE_VARIANT_CONTEXT_TYPE;
        }

        public override string getDefaultVariableVariantContextName()
        {
            return getName();
        }

        public virtual string getName()
        {
            string name = ((IPlanningSequenceServiceDescription)getServiceDescription()).getName();
            return name;
        }

        /// <summary>
        /// Returns true when there are no variables, or when checkValues(true) passes. execute uses
        /// this as its gate, so a failed check makes execute return false before any remote call is
        /// made.
        /// </summary>
        public virtual bool executable()
        {
            if (hasVariables() && !getVariableProcessor().checkValues(true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Re-reads both values from the extended properties of the service description on every
        /// call, so a missing property leaves the field null. Only execute calls it, inside a try
        /// block, so a failing cast surfaces as a BicsBaseRuntimeException.
        /// </summary>
        private void readPlanningFileContent()
        {
            planningFileContent = (byte[])getServiceDescription().getPropertiesExt().get(PlanningSequence_PLANNING_FILE_CONTENT);
            planningFileName = (string)getServiceDescription().getPropertiesExt().get(PlanningSequence_PLANNING_FILE_NAME);
        }

        /// <summary>
        /// The data area is removed as a function listener before the close function runs, so it is
        /// already detached during that call. The close function runs only when ard is set, and
        /// base.destroy runs last.
        /// </summary>
        public override void destroy()
        {
            getRfcProxy().removeFunctionListener((IDataAreaBase)dataArea);
            if (ard)
            {
                IRfcFunction closeFunction = getRfcProxy().createFunctionWithoutGracefulFailure(PlanningSequence_FUNC_BICS_PROV_CLOSE);
                closeFunction.execute();
            }
            base.destroy();
        }

        /// <summary>
        /// Both file fields start null and are filled only by readPlanningFileContent during
        /// execute.
        /// </summary>
        public PlanningSequence()
        {
            planningFileContent = null;
            planningFileName = null;
        }

        /// <summary>
        /// The event helper needs the session anchor, which is available only after
        /// base.setupService has run. Every raiseEvent and listener method delegates to this
        /// helper, so none of them can be used before setupService.
        /// </summary>
        public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
        {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), (IEventSource)this);
        }

        /// <summary>
        /// Builds the create function's input, runs it, and stores what later calls depend on: the
        /// sequence handle, the changed-data and aggregation settings, ard, the variable container
        /// and the file-upload flag.
        /// </summary>
        public override void initialization()
        {
            base.initialization();
            IPlanningSequenceServiceDescription planSeqDescr = (IPlanningSequenceServiceDescription)getServiceDescription();
            IRfcFunction createSequenceFunction = getRfcProxy().createFunctionWithoutGracefulFailure(FUNCTION_CREATE_PLANNING_SEQUENCE_1);
            IRfcStructure importingParameter = createSequenceFunction.getImportingParameters();
            string planningSequenceService = planSeqDescr.getName();
            importingParameter.set(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_SEQUENCE_NAME, planningSequenceService);
            // The variant is passed only when the description has one, so the function's own
            // default applies otherwise.
            if (planSeqDescr.getVariant() != null)
            {
                importingParameter.set(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_VARIANT, planSeqDescr.getVariant());
            }
            string dataAreaName = planSeqDescr.getDataArea();
            // A data area service is created on the same system alias as this sequence. Its name
            // falls back to DEFAULT when the description gives none, and that same name goes into
            // I_DATA_AREA, so both sides use one data area.
            IDataAreaServiceDescription dataAreaDescription = (IDataAreaServiceDescription)IDataArea.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
            dataAreaDescription.setSystemAlias(getSystemDescription().getSystemAlias());
            if (dataAreaName == null)
            {
                dataAreaName = CREATE_PLANNING_SEQUENCE_FM_PARAMETER_DATA_AREA_DEFAULT;
            }
            dataAreaDescription.setName(dataAreaName);
            dataArea = (IDataArea)dataAreaDescription.createService((IServiceManagement)getApplication(), this);
            // Registering the data area on the RFC proxy lets it observe function calls until
            // destroy removes it.
            getRfcProxy().addFunctionListener((IDataAreaBase)dataArea);
            importingParameter.set(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_DATA_AREA, dataAreaName);
            string isProcessChangedData = (string)planSeqDescr.getPropertiesExt().get(PlanningSequence_PROCESS_CHANGED_DATA);
            // Changed-data mode is on only when the property equals X, ignoring case. For example,
            // "x" turns it on, while "Y" or a missing property turns it off and sets
            // aggregationLevel to an empty string.
            if (isProcessChangedData != null && String.instancehelper_equalsIgnoreCase(isProcessChangedData, PlanningSequence_CHANGED_DATA_VALUE))
            {
                processChangedData = true;
                string aggregationLevelUsed = (string)planSeqDescr.getPropertiesExt().get(PlanningSequence_AGGREGATION_LEVEL);

                // A missing or empty aggregation level leaves the field unchanged.
                if (aggregationLevelUsed != null && !String.instancehelper_equals(aggregationLevelUsed, PlanningSequence_EMPTY_STRING))
                {
                    aggregationLevel = aggregationLevelUsed;
                }
            }
            else
            {
                processChangedData = false;
                aggregationLevel = PlanningSequence_EMPTY_STRING;
            }
            // The reuse flag from the description is kept only if the capability check passes. It
            // is written to I_REUSE only when the function's signature has that field, so
            // signatures without the field still work.
            ard = planSeqDescr.getReusable();
            if (!isReuseOfPlanningSequenceSupported())
            {
                ard = false;
            }
            if (createSequenceFunction.getImportingParameters().hasField(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_REUSE))
            {
                createSequenceFunction.getImportingParameters().set(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_REUSE, ard);
            }
            string[] operationExceptionMessageParameter;
            // A non-null result text from the creation call means it failed. The thrown exception
            // uses the DataAccessProblem key with one parameter; for a sequence named PS1 that
            // parameter reads "Planningsequence  PS1 was not setup correctly."
            string messageClassShortText = executeCreationFunctionForVariableHandling(createSequenceFunction, false);
            if (messageClassShortText != null)
            {
                operationExceptionMessageParameter = new string[1] { new StringBuilder().append(PlanningSequence_MSG_PARAM_ERROR_OP_SETUP).append(planSeqDescr.getName()).append(PlanningSequence_MSG_PARAM_ERROR_OP_END).ToString() };
                throw Throwable.__unmap(new BicsResourceBwRuntimeException(PlanningSequence_MSG_KEY_EXC_SERVIVE, (object[])operationExceptionMessageParameter));
            }
            IRfcStructure exportingParameters = createSequenceFunction.getExportingParameters();
            // The handle identifies this sequence in every later call: execute sends it as
            // I_SEQUENCE_HANDLE, and doPreProcessing sends it as I_DATA_PROVIDER_HANDLE.
            sequenceHandle = exportingParameters.getString(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_SEQUENCE_HANDLE);
            // This calls the base class version explicitly, because this class's override returns
            // internalVariableProcessor, which is still null at this point.
            IVariableProcessor variableProcessorInternal = base.getVariableProcessorInternal();
            if (variableProcessorInternal != null)
            {
                // Only a processor that is an external variable container can be wrapped; any
                // other kind throws UnsupportedOperationException. The wrapper combines the
                // provider processor, the description's variable container, this object as
                // requestor and the variant context from this class. After this, the overrides at
                // getVariableProcessorInternal and areVariablesAddToExternalContainer return it.
                if (variableProcessorInternal is IExternalVariableContainer)
                {
                    IExternalVariableContainerServiceDescription containerServiceDescription = (IExternalVariableContainerServiceDescription)IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER.createServiceDescription(getSessionAnchor());
                    containerServiceDescription.setProviderVariableProcessor(variableProcessorInternal);
                    containerServiceDescription.setVariableContainer(planSeqDescr.getVariableContainer());
                    containerServiceDescription.setVariableRequestor((IVariableRequestor)this);
                    ((IVariableContainerServiceDescriptionGeneric)containerServiceDescription).setVariantContextType(getDefaultVariableVariantContextType());
                    ((IVariableContainerServiceDescriptionGeneric)containerServiceDescription).setVariantContextName(getDefaultVariableVariantContextName());
                    internalVariableProcessor = (IExternalVariableContainer)containerServiceDescription.createService((IServiceManagement)getApplication(), this);
                }
                else
                {
                    throw Throwable.__unmap(new UnsupportedOperationException());
                }
            }
            // File upload stays false unless the create function exports the field and it is true.
            // The flag later controls whether execute sends I_FILE and I_FILENAME.
            if (exportingParameters.hasField(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_FILE_UPLOAD))
            {
                isFileUploadCapable = exportingParameters.getBoolean(CREATE_PLANNING_SEQUENCE_FM_PARAMETER_FILE_UPLOAD);
            }
        }

        public override bool isShareable()
        {
            return false;
        }

        /// <summary>
        /// Returns true only when executable() passes and the remote result is neither of the two
        /// failure texts. In debug mode it first logs an INFO message with the sequence name and
        /// the variable display string, which is empty when there is no variable processor.
        /// </summary>
        public virtual bool execute()
        {
            if (executable())
            {
                if (getSessionAnchor().isDebugMode())
                {
                    IPlanningSequenceServiceDescription serviceDescription = (IPlanningSequenceServiceDescription)getServiceDescription();
                    string variableString = PlanningSequence_EMPTY_STRING;
                    if (getVariableProcessor() != null)
                    {
                        variableString = getVariableProcessor().getDisplayString();
                    }
                    getMessageManagerBase().addMessage(Level.INFO, getClass(), "DebugPlanningSequence", new object[] { serviceDescription.getName(), variableString });
                }
                IRfcFunction executeSequenceFunction = getRfcProxy().createFunctionWithoutGracefulFailure(FUNCTION_EXECUTE_PLANNING_SEQUENCE_1);
                IRfcStructure importingParameter = executeSequenceFunction.getImportingParameters();
                importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_SEQUENCE_HANDLE, sequenceHandle);
                // The changed-data flag and the aggregation level are sent together, and only when
                // the function has the field and the mode is on.
                if (importingParameter.hasField(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_PROCESS_CHANGED_DATA) && processChangedData)
                {
                    importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_PROCESS_CHANGED_DATA, processChangedData);
                    importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_AGGREGATION_LEVEL, aggregationLevel);
                }
                if (importingParameter.hasField(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_REUSE))
                {
                    importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_REUSE, ard);
                }
                // Any exception while reading or setting the file parameters is rethrown as a
                // BicsBaseRuntimeException, with the original message appended to the fixed
                // prefix. A caught exception that does not map to Exception is rethrown unchanged.
                if (isFileUploadCapable)
                {
                    try
                    {
                        readPlanningFileContent();
                        importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_FILE, planningFileContent);
                        importingParameter.set(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_FILENAME, planningFileName);
                    }
                    catch (System.Exception caught)
                    {
                        Exception e;
                        if ((object)(e = (Exception)Throwable.__map(caught, typeof(Exception), true)) == null)
                        {
                            throw;
                        }
                        throw Throwable.__unmap(new BicsBaseRuntimeException(new StringBuilder().append(PlanningSequence_EXECUTEPLANNING_EXC_START).append(Throwable.instancehelper_getMessage(e)).ToString()));
                    }
                }
                // Exactly two result texts make execute return false: INVALID_SEQUENCE_HANDLE and
                // VARIABLE_INPUT_NECESSARY. Any other text, including null, gives true.
                string messageClassShortText = executeSequenceFunction.execute();

                if (String.instancehelper_equals(PlanningSequence_INVALID_SEQUENCE_HANDLE, messageClassShortText))
                {
                    return false;
                }
                if (String.instancehelper_equals(PlanningSequence_VARIABLE_INPUT_NECESSARY, messageClassShortText))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// After the base preprocessing, any function whose importing parameters have
        /// I_DATA_PROVIDER_HANDLE gets the sequence handle. Before initialization has stored a
        /// handle, the field is left alone.
        /// </summary>
        public override void doPreProcessing(IRfcFunction function)
        {
            base.doPreProcessing(function);
            IRfcStructure importingParameter = function.getImportingParameters();
            if (importingParameter.hasField(VARIABLE_HANDLING_DATA_PROVIDER_HANDLE) && sequenceHandle != null)
            {
                importingParameter.set(VARIABLE_HANDLING_DATA_PROVIDER_HANDLE, sequenceHandle);
            }
        }

        /// <summary>
        /// Creates an execute function only to inspect its signature for I_PROCESS_CHANGED_DATA.
        /// The function is never executed.
        /// </summary>
        public virtual bool supportsDeltaProcessing()
        {
            IRfcFunction executeSequenceFunction = getRfcProxy().createFunctionWithoutGracefulFailure(FUNCTION_EXECUTE_PLANNING_SEQUENCE_1);
            IRfcStructure importingParameter = executeSequenceFunction.getImportingParameters();
            return importingParameter.hasField(EXECUTE_PLANNING_SEQUENCE_FM_PARAM_PROCESS_CHANGED_DATA);
        }

        public override bool hasVariableInitialState()
        {
            return false;
        }

        public override IDomReader getVariableInitialState()
        {
            return null;
        }

        /// <summary>
        /// Cancelling is the same as destroying, including the close call when ard is set.
        /// </summary>
        public virtual void cancel()
        {
            destroy();
        }

        /// <summary>
        /// Returns the wrapper built in initialization. It is null before initialization and when
        /// the base class supplies no variable processor.
        /// </summary>
        public override IVariableProcessor getVariableProcessorInternal()
        {
            return internalVariableProcessor;
        }

        public override IExternalVariableContainer areVariablesAddToExternalContainer()
        {
            return internalVariableProcessor;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        public virtual string getText()
        {
            return null;
        }

        public override void raiseEvent(IEvent @event)
        {
            eventSourceHelper.raiseEvent(@event);
        }

        public override void raiseEvent(EventType eventType)
        {
            eventSourceHelper.raiseEvent(eventType);
        }

        public override void raiseEvent(EventType eventType, object data)
        {
            eventSourceHelper.raiseEvent(eventType, data);
        }

        public override void registerEventListener(EventType eventType, IEventListener listener)
        {
            eventSourceHelper.registerEventListener(eventType, listener);
        }

        public override void unregisterEventListener(EventType eventType, IEventListener listener)
        {
            eventSourceHelper.unregisterEventListener(eventType, listener);
        }

        public override EventRegistrationEnumeration getEventRegistrations()
        {
            return eventSourceHelper.getEventRegistrations();
        }

        /// <summary>
        /// Reports ard after initialization has applied the capability check to it.
        /// </summary>
        public virtual bool isReusable()
        {
            return ard;
        }

        public virtual bool supportsFileUpload()
        {
            return isFileUploadCapable;
        }

        private byte[] planningFileContent;

        private string planningFileName;

        private IEventSourceHelper eventSourceHelper;

        /// <summary>
        /// The data area is created in initialization and detached from the RFC proxy in destroy.
        /// </summary>
        private IDataArea dataArea;

        private bool processChangedData;

        /// <summary>
        /// The aggregation level is sent to the execute function only while processChangedData is
        /// true.
        /// </summary>
        private string aggregationLevel;

        /// <summary>
        /// The reuse flag is sent as I_REUSE to both the create and the execute function, and it
        /// decides whether destroy calls the close function.
        /// </summary>
        private bool ard;

        /// <summary>
        /// Filled from E_SEQUENCE_HANDLE by initialization. It stays null until then.
        /// </summary>
        private string sequenceHandle;

        private IExternalVariableContainer internalVariableProcessor;

        private bool isFileUploadCapable;

        private const string PlanningSequence_PLANNING_FILE_CONTENT = "planningFileContent";

        private const string PlanningSequence_PLANNING_FILE_NAME = "planningFileName";

        private const string PlanningSequence_FUNC_BICS_PROV_CLOSE = "BICS_PROV_CLOSE";

        private const string PlanningSequence_PROCESS_CHANGED_DATA = "PROCESS_CHANGED_DATA";

        /// <summary>
        /// Compared ignoring case against the PROCESS_CHANGED_DATA property.
        /// </summary>
        private const string PlanningSequence_CHANGED_DATA_VALUE = "X";

        private const string PlanningSequence_AGGREGATION_LEVEL = "AGGREGATION_LEVEL";

        private const string PlanningSequence_EMPTY_STRING = "";

        private const string PlanningSequence_MSG_PARAM_ERROR_OP_SETUP = "Planningsequence  ";

        private const string PlanningSequence_MSG_PARAM_ERROR_OP_END = " was not setup correctly.";

        private const string PlanningSequence_MSG_KEY_EXC_SERVIVE = "DataAccessProblem";

        private const string PlanningSequence_EXECUTEPLANNING_EXC_START = "Setting the parameters for the planning function with a file failed. Error message is ";

        /// <summary>
        /// These two result texts are the only ones that make execute return false.
        /// </summary>
        private const string PlanningSequence_INVALID_SEQUENCE_HANDLE = "INVALID_SEQUENCE_HANDLE";

        private const string PlanningSequence_VARIABLE_INPUT_NECESSARY = "VARIABLE_INPUT_NECESSARY";

        private const string FUNCTION_CREATE_PLANNING_SEQUENCE_1 = "BICS_CONS_CREATE_PLANNING_SEQU";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_SEQUENCE_NAME = "I_SEQUENCE_NAME";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_VARIANT = "I_VARIANT";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_DATA_AREA_DEFAULT = "DEFAULT";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_DATA_AREA = "I_DATA_AREA";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_REUSE = "I_REUSE";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_SEQUENCE_HANDLE = "E_SEQUENCE_HANDLE";

        private const string CREATE_PLANNING_SEQUENCE_FM_PARAMETER_FILE_UPLOAD = "E_FILE_UPLOAD_SUPPORT";

        private const string FUNCTION_EXECUTE_PLANNING_SEQUENCE_1 = "BICS_CONS_EXECUTE_PLANNING_SEQ";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_SEQUENCE_HANDLE = "I_SEQUENCE_HANDLE";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_PROCESS_CHANGED_DATA = "I_PROCESS_CHANGED_DATA";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_AGGREGATION_LEVEL = "I_AGGREGATION_LEVEL";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_REUSE = "I_REUSE";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_FILE = "I_FILE";

        private const string EXECUTE_PLANNING_SEQUENCE_FM_PARAM_FILENAME = "I_FILENAME";

        private const string VARIABLE_HANDLING_DATA_PROVIDER_HANDLE = "I_DATA_PROVIDER_HANDLE";

        /// <summary>
        /// Explicit interface implementation that returns the same application object as
        /// getApplication, typed as IApplication.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        IApplication IService.getApplication()
        {
            return (global::dramevel.ip.bi.@base.application.IApplication)getApplication();
        }
    }
}
