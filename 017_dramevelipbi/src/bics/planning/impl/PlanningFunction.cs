/*
 * Wraps one server-side planning function, driving it through RFC calls. isApplicable runs the
 * creation call once and caches the function handle and the exporting structure. initialization
 * needs that cached structure, so it must come after isApplicable; it builds the data area
 * service, a wrapper for the variable processor and, when the server reports one, a selector bound
 * to the returned handle. execute sends the handle together with the optional file, changed-data
 * and reuse parameters. destroy releases the selector and the data area listener and, for reusable
 * functions, closes the provider.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.bics.planning.impl
{
    public class PlanningFunction : RfcServiceWithVariables, IPlanningFunction, IServiceWithVariablesBase
    {
        /// <summary>
        /// Cached result of the creation call. DEFAULT means the call has not run yet; isApplicable
        /// sets TRUE or FALSE once and reuses that value on later calls.
        /// </summary>
        private TriStateBool applicable = TriStateBool.DEFAULT;

        /// <summary>
        /// Name of the importing field that carries the reuse flag. It is only written when the
        /// function signature actually contains it.
        /// </summary>
        private const String reuseVariableContainer = "I_REUSE";

        /// <summary>
        /// File bytes are loaded from the extended properties just before each execute and cleared
        /// only after a successful one.
        /// </summary>
        private byte[] planningFileContent = null;
        private String planningFileName = null;
        private IEventSourceHelper eventSourceHelper;
        /// <summary>
        /// Exporting structure of the creation call, kept so that initialization can read
        /// E_HAS_SELECTOR and E_SELECTOR_HANDLE later.
        /// </summary>
        private IRfcStructure exporting;
        /// <summary>
        /// Handle returned as a string. Parsed as "0" it marks the function as not applicable;
        /// otherwise it is sent to execute and injected by doPreProcessing.
        /// </summary>
        private String functionHandle;
        /// <summary>
        /// Stays false unless the creation call exports E_FILE_UPLOAD_SUPPORT.
        /// </summary>
        private bool isFileUploadCapable;
        private IDataArea dataArea;
        /// <summary>
        /// Set from the PROCESS_CHANGED_DATA property in initialization and sent on execute only
        /// when true.
        /// </summary>
        private bool processChangedData;
        private String aggregationLevel;
        /// <summary>
        /// True only if the description asks for reuse and the provider capability allows it; also
        /// decides whether destroy closes the provider.
        /// </summary>
        private bool reusable;
        /// <summary>
        /// Wrapper around the base class's variable processor. The overrides near the end of the
        /// class return it in place of the base processor.
        /// </summary>
        private IExternalVariableContainer internalVariableProcessor;
        private ISelector selector;

        public virtual String getName()
        {
            return ((IPlanningFunctionServiceDescription)getServiceDescription()).getName();
        }

        private bool isReuseOfPlanningFunctionSupported()
        {
            // Reuse is off when no capability service exists. Otherwise it depends on
            // REUSABLE_PLANNING_OBJECTS, queried with the argument 1.
            ICapabilityService capabilities = getSystemDescription().getCapabilityService();
            return capabilities != null && capabilities.isSupported(BWProviderCapability.REUSABLE_PLANNING_OBJECTS, 1);
        }

        public override VariantContextType getDefaultVariableVariantContextType()
        {
            return IPlanningFunction.VARIABLE_VARIANT_CONTEXT_TYPE;
        }

        public override String getDefaultVariableVariantContextName()
        {
            return getName();
        }

        /// <summary>
        /// Looks for a VARIABLES element among the children of the root, and only when the selector
        /// has input variables. The reader is restarted on every exit, so the caller can scan again
        /// from the start. This expects selector to be set.
        /// </summary>
        private bool hasVariableInitialState(IDomReader dom)
        {
            if (selector.hasVariables() && selector.getVariableProcessor().hasInputVariables())
            {
                dom.restart();
                dom.firstChild();
                do
                {
                    if ("VARIABLES".Equals(dom.getName()))
                    {
                        dom.restart();
                        return true;
                    }
                }
                while (dom.next());
                dom.restart();
            }
            return false;
        }

        /// <summary>
        /// Checks if the service is executable, regardless of its isApplicable() state (which is embedded service specific)
        /// </summary>
        /// <returns>true if the service is executable</returns>
        public virtual bool executable()
        {
            // Pushes the selection to the server first, letting values that do not exist through
            // only when the application property allows invalid selection values.
            if (selector != null)
            {
                // The boolean is turned into 1 or 0 and tested against 0, so the branch simply
                // follows the property value.
                int allowInvalid = getApplication().getProperties().getBooleanValue(ApplicationProperties.PROPERTY_ALLOW_INVALID_SELECTION_VALUES.getName()) ? 1 : 0;
                if (allowInvalid != 0)
                {
                    selector.synchronizeServerStateAllowNotExistingValues(true);
                }
                else
                {
                    selector.synchronizeServerStateAllowNotExistingValues(false);
                }
            }
            // Without variables this always returns true; with variables a failed value check
            // stops execution.
            if (hasVariables() && !getVariableProcessor().checkValues(true))
            {
                return false;
            }

            return true;
        }

        private void readPlanningFileContent()
        {
            // Both values come untyped from the extended properties. A value of another type makes
            // the cast throw, and execute turns that into a BicsBaseRuntimeException.
            planningFileContent = (byte[])getServiceDescription().getPropertiesExt().get("planningFileContent");
            planningFileName = (String)getServiceDescription().getPropertiesExt().get("planningFileName");
        }

        public override void destroy()
        {
            // The selector is released back to the application before base.destroy, and the field
            // is nulled so a second destroy skips this step.
            if (selector != null)
            {
                getApplication().releaseService(selector, this);
                selector = null;
            }
            // Removes the listener that initialization added for the data area.
            getRfcProxy().removeFunctionListener((dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea.IDataAreaBase)dataArea);
            // Only reusable functions keep provider state open, so only they send BICS_PROV_CLOSE.
            if (reusable)
            {
                IRfcFunction destroy = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_CLOSE");
                destroy.execute();
            }

            base.destroy();
        }

        public PlanningFunction()
        {
            planningFileContent = null;
            planningFileName = null;
        }

        public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
        {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            // Every raiseEvent and listener method below delegates to this helper, so they depend
            // on setupService having run.
            this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
        }

        public override bool isApplicable()
        {
            // A false result from the base check returns before any RFC call, and applicable stays
            // DEFAULT.
            if (!base.isApplicable())
            {
                return false;
            }

            if (this.applicable == TriStateBool.DEFAULT)
            {
                IPlanningFunctionServiceDescription sd = (IPlanningFunctionServiceDescription)getServiceDescription();
                IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_CREATE_PLANNING_FUNC");
                IRfcStructure importingParameters = function.getImportingParameters();
                String name = sd.getName();
                importingParameters.set("I_FUNCTION_NAME", name);
                // VARIANT and the reuse field are optional in the signature and are set only when
                // present, so older signatures still accept the call.
                if (sd.getVariant() != null && importingParameters.hasField("VARIANT"))
                {
                    importingParameters.set("VARIANT", sd.getVariant());
                }
                // Same "DEFAULT" fallback as in initialization, so the creation call and the data
                // area service use the same name.
                String dataArea = sd.getDataArea();
                if (dataArea == null)
                {
                    dataArea = "DEFAULT";
                }
                importingParameters.set("I_DATA_AREA", dataArea);

                if (sd.getReusable() && importingParameters.hasField(PlanningFunction.reuseVariableContainer))
                {
                    importingParameters.set(PlanningFunction.reuseVariableContainer, sd.getReusable());
                }

                // Runs the creation call through the base class's variable handling, passing
                // false.
                this.executeCreationFunctionForVariableHandling(function, false);

                exporting = function.getExportingParameters();

                this.functionHandle = exporting.getString("E_FUNCTION_HANDLE");
                // The handle must be numeric or the parse throws. For example "0" gives FALSE,
                // while "42" gives TRUE and stays as the handle for execute.
                if (java.lang.Integer.parseInt(this.functionHandle) == 0)
                {
                    this.applicable = TriStateBool.FALSE;
                }
                else
                {
                    this.applicable = TriStateBool.TRUE;
                }

                if (exporting.hasField("E_FILE_UPLOAD_SUPPORT"))
                {
                    isFileUploadCapable = exporting.getBoolean("E_FILE_UPLOAD_SUPPORT");
                }
            }
            return this.applicable.getBoolean();
        }

        /// <summary>
        /// Contains the actual lazy initialization of the service. This method will be called, right
        /// before the service is used for the first time.
        /// </summary>
        public override void initialization()
        {
            // Everything here reads this.exporting, which isApplicable fills, so the service must
            // have been checked for applicability first.
            base.initialization();

            IPlanningFunctionServiceDescription sd = (IPlanningFunctionServiceDescription)getServiceDescription();
            String daName = sd.getDataArea();
            // A data area service is created for this system alias and the data area name, and
            // this object is passed as the requestor.
            IDataAreaServiceDescription dataAreaSD = (IDataAreaServiceDescription)IDataArea.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
            dataAreaSD.setSystemAlias(this.getSystemDescription().getSystemAlias());
            if (daName == null)
            {
                daName = "DEFAULT";
            }
            dataAreaSD.setName(daName);
            dataArea = (IDataArea)dataAreaSD.createService(getApplication(), this);

            getRfcProxy().addFunctionListener((dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea.IDataAreaBase)dataArea);
            
            String pciD = (String)sd.getPropertiesExt().get("PROCESS_CHANGED_DATA");

            // The match on "X" ignores case. The aggregation level is copied only when it is
            // non-empty: with "x" and an empty AGGREGATION_LEVEL, processChangedData becomes true
            // and aggregationLevel keeps its earlier value, null at first.
            if (pciD != null && pciD.Equals("X", StringComparison.OrdinalIgnoreCase))
            {
                processChangedData = true;
                String aggLev = (String)sd.getPropertiesExt().get("AGGREGATION_LEVEL");
                if (aggLev != null && !aggLev.Equals(""))
                {
                    aggregationLevel = aggLev;
                }
            }
            else
            {
                processChangedData = false;
                aggregationLevel = "";
            }

            this.reusable = sd.getReusable();

            // A description that asks for reuse is overruled when the provider lacks the
            // capability, so execute sends false in that case.
            if (!isReuseOfPlanningFunctionSupported())
            {
                this.reusable = false;
            }

            // This calls the base class directly, because the override below returns the wrapper
            // that is being built here.
            IVariableProcessor vp = base.getVariableProcessorInternal();
            if (vp != null)
            {
                if (vp is IExternalVariableContainer)
                {
                    IExternalVariableContainerServiceDescription containerServiceDescription = (IExternalVariableContainerServiceDescription)IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER.createServiceDescription(this.getSessionAnchor());
                    containerServiceDescription.setProviderVariableProcessor(vp);
                    containerServiceDescription.setVariableContainer(sd.getVariableContainer());
                    containerServiceDescription.setVariableRequestor(this);
                    ((IVariableContainerServiceDescriptionGeneric)containerServiceDescription).setVariantContextType(this.getDefaultVariableVariantContextType());
                    ((IVariableContainerServiceDescriptionGeneric)containerServiceDescription).setVariantContextName(this.getDefaultVariableVariantContextName());
                    internalVariableProcessor =
                            (IExternalVariableContainer)
                            containerServiceDescription.createService(getApplication(), this);
                }
                else
                {
                    // Only processors that are external variable containers can be wrapped; any
                    // other kind stops initialization.
                    throw new java.lang.UnsupportedOperationException();
                }
            }

            IRfcStructure exporting = this.exporting;
            // A selector exists only when the server reports one. Without it, selector stays null
            // and executable skips synchronization.
            if (exporting.getBoolean("E_HAS_SELECTOR"))
            {
                String handle = exporting.getString("E_SELECTOR_HANDLE");
                ISelectorServiceDescription selectorSD = (ISelectorServiceDescription)ISelector.SERVICE_TYPE_SELECTOR2.createServiceDescription(getSessionAnchor());
                selectorSD.setSystemAlias(sd.getSystemAlias());
                if (this.internalVariableProcessor != null)
                {
                    IVariableContainerBase vc = sd.getVariableContainer();
                    // A container is created when the description has none and is stored back, so
                    // the selector set up below receives the same container that holds the
                    // wrapper.
                    if (vc == null)
                    {
                        IVariableContainerServiceDescription vcSD = (IVariableContainerServiceDescription)IVariableContainer.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
                        vc = (IVariableContainerBase)vcSD.createService(getApplication(), this);
                        sd.setVariableContainer(vc);
                    }

                    if (vc != null)
                    {
                        ((IVariableContainer)vc).addProcessor(internalVariableProcessor);
                    }
                }
                selectorSD.setVariableContainer(sd.getVariableContainer());
                // if there is a view-xml associated with the function, we want to use
                // this to initialize the selector and its variable container
                selectorSD.getPropertiesExt().put("DATA_AREA", dataArea.getName());
                String viewXml = sd.getViewXml();
                if(viewXml != null) {
                    selectorSD.setViewXml(viewXml);
                    // With a view XML, the selector also initializes the parent variable container
                    // from it.
                    selectorSD.getPropertiesExt().put("INITIALIZE_PARENT_CONTAINER", "X");
                }
                // The selector attaches to the server object by the handle from the creation call.
                selectorSD.getPropertiesExt().put("HANDLE", handle);
                selector =
                        (ISelector)
                        selectorSD.createService(getApplication(), this);
            }
        }

        protected internal override void afterSetup()
        {
            base.afterSetup();
            
            IPlanningFunctionServiceDescription sDescr = (IPlanningFunctionServiceDescription)getServiceDescription();
            String viewXml = sDescr.getViewXml();
            if(viewXml != null) {
                // if the P-View is supported by the provider, the variable xml is
                // contained in the P-View and the variables will be initialized when P-View is loaded
                // if not we have to initialize here
                ICapabilityService cs = getSystemDescription().getCapabilityService();
                // A provider without PLANNING_FUNCTION_VIEW_XML support does not load variables
                // from the view itself, so the VARIABLES section is read here into the selector's
                // variable processor.
                if(cs == null || !cs.isSupported(BWProviderCapability.PLANNING_FUNCTION_VIEW_XML)) {
                    IDomReader dom = DomReaderWriterFactory.createDomReader(viewXml, true, true, "BICS_VIEW");
                    if(hasVariableInitialState(dom)) {
                        dom.restart();
                        dom.firstChild();
					    do {
                            if ("VARIABLES".Equals(dom.getName()))
                            {
                                // Only the first VARIABLES element is read; break then stops the
                                // scan.
                                selector.getVariableProcessor().readStateFromDom(dom, false);
                                break;
                            }
                        } while (dom.next());
                        dom.restart();
                    }
                }
                sDescr.setViewXml(null); // Reset the View as it was only set for internal usage
            }
        }

        public override bool isShareable()
        {
            // Reports the service as not shareable.
            return false;
        }

        public virtual ISelector getSelector()
        {
            return selector;
        }

        public virtual bool execute()
        {
            // A failed executable check returns false without any RFC call.
            if (executable())
            {
                // In debug mode an INFO message carries the name, the effective selection and the
                // variable values; each stays an empty string when its source is missing.
                if (getSessionAnchor().isDebugMode())
                {
                    IPlanningFunctionServiceDescription d = (IPlanningFunctionServiceDescription)getServiceDescription();
                    String selDispStr = "";
                    if (selector != null)
                    {
                        selDispStr = selector.getEffectiveSelection().getDisplayString();
                    }
                    String vpDispStr = "";
                    if (this.getVariableProcessor() != null)
                    {
                        vpDispStr = this.getVariableProcessor().getDisplayString();
                    }
                    getMessageManagerBase().addMessage(Level.INFO, this.getClass(), "DebugPlanningFunction", new Object[] {
                        d.getName(), selDispStr, vpDispStr
                    });
                }

                IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_EXECUTE_PLANNING_FUN");

                IRfcStructure importingParameters = function.getImportingParameters();

                importingParameters.set("I_FUNCTION_HANDLE", this.functionHandle);

                // The file is read only for upload-capable functions. Any failure while reading or
                // setting it becomes a BicsBaseRuntimeException carrying the original message.
                if (isFileUploadCapable)
                {
                    try
                    {
                        readPlanningFileContent();
                        importingParameters.set("I_FILE", planningFileContent);
                        importingParameters.set("I_FILENAME", planningFileName);
                    }
                    catch (Exception e)
                    {
                        throw new BicsBaseRuntimeException("Setting the parameters for the planning function with a file failed. Error message is " + e.Message);
                    }
                }

                // Changed-data processing is sent only when the field exists and the flag is true,
                // and the aggregation level goes with it.
                if (importingParameters.hasField("I_PROCESS_CHANGED_DATA") && processChangedData)
                {
                    importingParameters.set("I_PROCESS_CHANGED_DATA", processChangedData);
                    importingParameters.set("I_AGGREGATION_LEVEL", aggregationLevel);
                }

                // Unlike at creation, the reuse flag is sent whenever the field exists, whether
                // true or false.
                if (importingParameters.hasField(PlanningFunction.reuseVariableContainer))
                {
                    importingParameters.set(PlanningFunction.reuseVariableContainer, this.reusable);
                }

                // Only the three error strings below return false. Any other returned value,
                // including other error texts, leads to true.
                String errMsg = function.execute();

                if ("INVALID_FUNCTION_HANDLE".Equals(errMsg))
                {
                    return false;
                }

                if ("VARIABLE_INPUT_NECESSARY".Equals(errMsg))
                {
                    return false;
                }
                if ("JCO_ERROR_SYSTEM_FAILURE".Equals(errMsg))
                {
                    return false;
                }

                // After a failure the file bytes stay loaded; after success they are cleared, and
                // the next execute reads them again.
                planningFileContent = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Every function passing through this hook that has I_DATA_PROVIDER_HANDLE gets the
        /// planning function handle, once isApplicable has set it.
        /// </summary>
        public override void doPreProcessing(IRfcFunction function)
        {
            base.doPreProcessing(function);
            IRfcStructure importingParameters = function.getImportingParameters();
            if (importingParameters.hasField("I_DATA_PROVIDER_HANDLE"))
            {
                if (this.functionHandle != null)
                {
                    importingParameters.set("I_DATA_PROVIDER_HANDLE", this.functionHandle);
                }
            }
        }

        public virtual bool supportsDeltaProcessing()
        {
            // Creates the execute function only to inspect its signature and never runs it. Delta
            // processing counts as supported when I_PROCESS_CHANGED_DATA exists.
            IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_EXECUTE_PLANNING_FUN");
            IRfcStructure importingParameters = function.getImportingParameters();
            return importingParameters.hasField("I_PROCESS_CHANGED_DATA");
        }

        /// <summary>
        /// This public override always returns false. The private overload above, which takes a
        /// DOM, is a separate check used by afterSetup.
        /// </summary>
        public override bool hasVariableInitialState()
        {
            return false;
        }

        public override IDomReader getVariableInitialState()
        {
            return null;
        }

        public virtual void cancel()
        {
            // Cancelling runs the full destroy path, including BICS_PROV_CLOSE for reusable
            // functions.
            destroy();
        }

        public override IVariableProcessor getVariableProcessorInternal()
        {
            // Returns the wrapper from initialization, not the base processor, and is null before
            // initialization or when the base had none.
            return internalVariableProcessor;
        }

        public override IExternalVariableContainer areVariablesAddToExternalContainer()
        {
            // Returns the same wrapper as getVariableProcessorInternal.
            return internalVariableProcessor;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual String getAlternativeName()
        {
            return null;
        }
        public virtual String getText()
        {

            return null;

        }

        public override void raiseEvent(IEvent @event)
        {
            // Event calls go through the helper from setupService.
            eventSourceHelper.raiseEvent(@event);
        }

        public override void raiseEvent(EventType eventType)
        {
            eventSourceHelper.raiseEvent(eventType);
        }

        public override void raiseEvent(EventType eventType, Object data)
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

        public virtual bool isReusable()
        {
            // Holds the effective value after the capability check in initialization, not the raw
            // requested flag.
            return this.reusable;
        }

        public virtual bool supportsFileUpload()
        {
            // Is meaningful only after isApplicable has run the creation call; before that it
            // reads false.
            return this.isFileUploadCapable;
        }
    }

}
