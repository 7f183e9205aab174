/*
 * Caches a BW system's capabilities as a map from capability to version and fills it once during
 * initialization. The table comes from the service description's BW_CAPABILITIES extended property
 * when one is present. Otherwise the RFC function BICS_PROV_GET_CAPABILITIES is executed and its
 * E_T_CAPABILITIES table is read. isApplicable decides whether the service can be used at all.
 * isSupported and getVersion read the map, so initialization must run before them, and destroy
 * drops the map.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{

    public class BWCapabilityService : dramevel.ip.bi.@base.application.service.RfcService, dramevel.ip.bi.@base.application.environment.ICapabilityService, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// Keys are BWProviderCapability values from each row's CAPABILITY column, and values are
        /// Integer versions. The map is null before initialization and after destroy.
        /// </summary>
        private java.util.Map capabilities;
        /// <summary>
        /// Makes initializeCapabilities read the property or call the RFC function at most once per
        /// instance.
        /// </summary>
        private bool capabilitiesInitialized;

        private const string GET_CAPABILITIES = "BICS_PROV_GET_CAPABILITIES";

        private void initializeCapabilities()
        {
            if (!this.capabilitiesInitialized)
            {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = null;
                
                if (this.getServiceDescription().getPropertiesExt().containsKey("BW_CAPABILITIES"))
                {
                    table = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)this.getServiceDescription().getPropertiesExt().@get("BW_CAPABILITIES");
                }
                
                if (table == null)
                {
                    // When no function is returned, table stays null and the map ends up empty
                    // instead of an exception being thrown.
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.getRfcProxy().createFunctionWithGracefulFailure(GET_CAPABILITIES);
                    
                    if (function != null)
                    {
                        function.execute();
                        dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tables = function.getTablesParameters();
                        table = tables.getTable("E_T_CAPABILITIES");
                    }
                }

                // Presizes the map to the row count. With no table the map is still created,
                // empty, so isSupported returns false rather than failing.
                this.capabilities = new java.util.HashMap(table != null ? ((java.util.List)table).size() : 0);
                
                if (table != null && !((java.util.List)table).isEmpty())
                {
                    // Moves the cursor to the first row before the do-while loop. The isEmpty
                    // check guarantees that row exists, and the loop ends when nextRow returns
                    // false.
                    table.firstRow();

                    do
                    {
                        // If two rows share a capability, HashMap.put keeps the later row's
                        // version. For example, a row with VERSION 2 makes getVersion return 2 for
                        // that capability.
                        this.capabilities.put(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.@get(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)table).getInt("CAPABILITY")), 
                            java.lang.Integer.valueOf(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)table).getInt("VERSION")));
                    }
                    while (table.nextRow());
                }
                
                this.capabilitiesInitialized = true;
            }
        }

        public override dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription() => base.getServiceDescription();

        public virtual int getVersion(dramevel.ip.bi.@base.application.environment.SystemCapability capability)
        {
            if (this.isSupported(capability))
            {
                // isSupported has confirmed that the key is present, so the cast and unboxing read
                // a stored Integer.
                return ((java.lang.Integer)this.capabilities.@get(capability)).intValue();
            }
            
            // -1 marks an unsupported capability, so isSupported(capability, version) is false for
            // any version of 0 or more.
            return -1;
        }

        public virtual bool isSupported(dramevel.ip.bi.@base.application.environment.SystemCapability capability) => this.capabilities.containsKey(capability);

        public BWCapabilityService() { }
        
        public override bool isShareable() => true;

        public override void doPostProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) { }

        public override void doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) { }

        public override void initialization()
        {
            // Base initialization runs only when the base reports itself applicable, but the
            // capabilities are read in either case.
            if (base.isApplicable())
            {
                base.initialization();
            }
            this.initializeCapabilities();
        }

        public override bool isApplicable()
        {
            bool applicable;
            
            if (!base.isApplicable())
            {
                applicable = false;
            }
            else if (this.getServiceDescription().getPropertiesExt().containsKey("BW_CAPABILITIES"))
            {
                applicable = true;
            }
            else
            {
                // Without the configured property, applicability follows whether the backend has
                // the capabilities function.
                bool hasFunction = this.getRfcProxy().hasFunction(GET_CAPABILITIES);
                // During RFC trace replay, a mocked capabilities call with no recorded server call
                // makes the service inapplicable, whatever hasFunction returned.
                if (((dramevel.ip.bi.@base.service.session.ISessionBoundObject)this.getApplication()).getSessionAnchor().isRfcTraceReplayActive())
                {
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = null;
                    if (this.getServiceDescription().getPropertiesExt().containsKey("BW_CAPABILITIES"))
                    {
                        table = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)this.getServiceDescription().getPropertiesExt().@get("BW_CAPABILITIES");
                    }

                    if (table == null)
                    {
                        dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.getRfcProxy().createFunctionWithGracefulFailure(GET_CAPABILITIES);
                        
                        dramevel.ip.bi.@base.application.service.validator.IServerCallListenerService listener = dramevel.ip.bi.@base.application.service.validator.ServerCallListenerService.getInstance();
                        if (listener != null)
                        {
                            if (listener.isServerCallMockOn(function))
                            {
                                bool hasCall = listener.hasServerCall(function);
                                if (!hasCall)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                applicable = hasFunction;
            }
            
            return applicable;
        }

        public override void destroy()
        {
            // capabilitiesInitialized is not reset here, so initializeCapabilities does not fill
            // the map again on this instance.
            this.capabilities = null;
            if (base.isApplicable())
            {
                base.destroy();
            }
        }

        public virtual bool isSupported(dramevel.ip.bi.@base.application.environment.SystemCapability capability, int version)
        {
            // Example: a stored version 3 satisfies requests for version 3 or lower and fails a
            // request for 4.
            if (this.getVersion(capability) >= version)
            {
                return true;
            }
            return false;
        }

        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication() => __n1756ead56718482edca34106();
    }
}
