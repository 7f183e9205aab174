/*
 * Adds a provider variable container to the remote function service and ties it to creation
 * function calls. Before such a call, prepareCreationFunctionForVariableHandling finds a provider
 * container through the service description, synchronizes changed values and passes its handle in
 * I_VARIABLE_CONTAINER_HANDLE. After the call, executeCreationFunctionForVariableHandling reads
 * E_VARIABLE_CONTAINER_HANDLE and then creates a new container service, notifies the current one
 * or drops it. The container field is the state shared by these steps and the accessors, and
 * destroy notifies and releases it. Event, variant and initial-state members are left abstract for
 * subclasses.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using global::java;
    using global::java.lang;
    using global::dramevel.ip.bi.@base.application;
    using global::dramevel.ip.bi.@base.application.service;
    using global::dramevel.ip.bi.@base.application.service.rfcproxy;
    using global::dramevel.ip.bi.@base.application.variableprocessor;
    using global::dramevel.ip.bi.@base.application.variableprocessor.variants;
    using global::dramevel.ip.bi.@base.@event;
    using global::dramevel.ip.bi.@base.service.session;
    using global::dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor;
    
    [Implements(new string[] {
        "dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesBase"})]
    [Signature("<S::Lcom/sap/ip/bi/base/application/service/ISystemService;>Lcom/sap/ip/bi/base/" +
        "application/service/RfcService<TS;>;Lcom/sap/ip/bi/base/application/" +
        "service/ISystemServiceWithVariablesBase;")]
    public abstract class RfcServiceWithVariables : global::dramevel.ip.bi.@base.application.service.RfcService, ISystemServiceWithVariablesBase, ISystemServiceWithVariables, ISystemService, IServiceBase, IService, ISessionBoundObject, IServiceWithVariables, IVariableRequestorBase, IVariableRequestor, IEventSource, IEventSourceBase, IServiceWithVariablesBase {
        
        // Null means no variables; hasVariables, getVariableProcessorInternal and
        // areVariablesAddToExternalContainer all read this field.
        private IProviderVariableContainer variableContainer;
        
        [HideFromReflection]
        public abstract EventRegistrationEnumeration getEventRegistrations();
        
        [HideFromReflection]
        public abstract void registerEventListener(EventType p0, IEventListener p1);
        
        [HideFromReflection]
        public abstract void unregisterEventListener(EventType p0, IEventListener p1);
        
        [HideFromReflection]
        public abstract VariantContextType getDefaultVariableVariantContextType();
        
        [HideFromReflection]
        public abstract string getDefaultVariableVariantContextName();
        
        [HideFromReflection]
        public abstract void raiseEvent(IEvent p0);
        
        [HideFromReflection]
        public abstract void raiseEvent(EventType p0);
        
        [HideFromReflection]
        public abstract void raiseEvent(EventType p0, object p1);
        
        [HideFromReflection]
        public abstract bool hasVariableInitialState();
        
        [HideFromReflection]
        public abstract global::dramevel.ip.bi.@base.service.xml.IDomReader getVariableInitialState();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 172, 172, 139, 98, 103, 102, 107, 103, 112, 183, 150, 113, 112, 
                141, 187})]
        protected internal void prepareCreationFunctionForVariableHandling(IRfcFunction function) {
            // The cast requires the description to implement
            // ISystemServiceWithVariablesDescription; otherwise an InvalidCastException is thrown.
            ISystemServiceWithVariablesDescription serviceDescription = ((ISystemServiceWithVariablesDescription)(this.getServiceDescription()));
            if ((serviceDescription.getVariableContainer() != null)) {
                IExternalVariableContainer externalContainer = null;
                global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase containerBase = serviceDescription.getVariableContainer();
                if ((containerBase != null)) {
                    // An external container is used as it is, while a general variable container
                    // is resolved for this service's system alias. Any other kind leaves it null,
                    // so no handle is set.
                    if ((containerBase is IExternalVariableContainer)) {
                        externalContainer = ((IExternalVariableContainer)(containerBase));
                    }
                    else {
                        if ((containerBase is global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer)) {
                            externalContainer = ((global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer)(containerBase)).getExternalVariableContainer(this.getSystemDescription().getSystemAlias());
                        }
                    }
                }
                // Only a root processor that is an IProviderVariableContainer is used; in every
                // other case the field keeps its previous value.
                if (((externalContainer != null) 
                            && (externalContainer.getRootVariableProcessor() is IProviderVariableContainer))) {
                    this.variableContainer = ((IProviderVariableContainer)(externalContainer.getRootVariableProcessor()));
                    // Pending changed values are synchronized, with argument true, before the
                    // container handle is written into the call.
                    if (this.variableContainer.hasChangedValues()) {
                        this.variableContainer.syncronizeWithServer(true);
                    }
                    function.getImportingParameters().set("I_VARIABLE_CONTAINER_HANDLE", this.variableContainer.getContainerHandle());
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 161, 136, 7})]
        public RfcServiceWithVariables() {
            this.variableContainer = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 126, 131, 167, 134, 103, 102, 226, 69, 113, 159, 3, 159, 2, 118, 
                113, 135, 125, 133, 140, 133, 135})]
        protected internal string executeCreationFunctionForVariableHandling(IRfcFunction function, bool executed) {
            // When executed is true, the function is not run again and only its exporting
            // parameters are read.
            int alreadyExecuted = ((executed ? 1 : 0));
            this.prepareCreationFunctionForVariableHandling(function);
            string handle;
            if ((alreadyExecuted == 0)) {
                // A non-null result from execute is returned at once and the container is left as
                // it was; only a null result goes on to the handle check.
                handle = function.execute();
                if ((handle != null)) {
                    return handle;
                }
            }
            handle = function.getExportingParameters().getString("E_VARIABLE_CONTAINER_HANDLE");
            // The handle counts only when it is non-null, non-empty and not "0000". For example,
            // "0000" or "" sets the container to null, so hasVariables becomes false.
            if ((((handle != null) 
                            && (handle.Length > 0)) 
                        && (handle.Equals("0000") == false))) {
                // A new container service is created for this alias and handle when there is none
                // or the handle differs. For the same handle, the current container only gets
                // notifyVariableSetupChange(false).
                if (((this.variableContainer == null) 
                            || (this.variableContainer.getContainerHandle().Equals(handle) == false))) {
                    IProviderVariableContainerServiceDescription description = ((IProviderVariableContainerServiceDescription)(IProviderVariableContainer.SERVICE_TYPE.createServiceDescription(this.getSessionAnchor())));
                    description.setSystemAlias(this.getSystemDescription().getSystemAlias());
                    description.setVariableContainerHandle(handle);
                    this.variableContainer = ((IProviderVariableContainer)(description.createService(this.getApplication(), this.getApplication())));
                }
                else {
                    this.variableContainer.notifyVariableSetupChange(false);
                }
            }
            else {
                this.variableContainer = null;
            }
            // Null is returned whenever the variable handling step completes; only a non-null
            // result from execute is ever returned.
            return null;
        }
        
        public virtual IExternalVariableContainer areVariablesAddToExternalContainer() {
            return this.variableContainer;
        }
        
        public virtual bool hasVariables() {
            if ((this.variableContainer != null)) {
                return true;
            }
            return false;
        }
        
        public virtual IVariableProcessor getVariableProcessorInternal() {
            return this.variableContainer;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                78, 102, 139, 140, 103})]
        public override void destroy() {
            // The base cleanup detaches the proxy listener first. Then the container is notified
            // with true and released.
            base.destroy();
            if ((this.variableContainer != null)) {
                this.variableContainer.notifyVariableSetupChange(true);
            }
            this.variableContainer = null;
        }
        
        [HideFromJava]
        IApplication IService.getApplication() {
            // Explicit interface member that casts the inherited getApplication result to
            // IApplication.
            return ((IApplication)(this.getApplication()));
        }
    }
}
