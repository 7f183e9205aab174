/*
 * A provider node answers object-service queries by passing one stored RFC proxy, plus its own
 * arguments, to the static helpers in BWOsProviderRfcFunctions. It also listens to that proxy, so
 * each function the proxy runs passes through doPreProcessing and doPostProcessing. After an
 * RSOBJS_GET_NODES call that exports E_TX_NODES_ADD, post-processing reads the added-node table
 * into query/service combinations. It hands them to the query service relation service under the
 * proxy's system alias. Subclasses supply the object key that addToHistory needs.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    using java.lang;
    using java.util;
    using dramevel.ip.bi.bics.objectservices.generic;
    using dramevel.ip.bi.bics.objectservices.provider;
    using dramevel.ip.bi.bics.objectservices.search;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;
    using dramevel.ip.bi.@base.application;
    using dramevel.ip.bi.@base.application.environment;
    using dramevel.ip.bi.@base.application.service.rfcproxy;

    [Implements(new string[] {
        "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode",
        "dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunctionListener"})]
    public abstract class BWOsProviderRfcProxyNode : OsProviderNode, IOsProviderNode, IRfcFunctionListener {
        
        // Set once in the constructor; every helper call from this class goes through it, and it
        // is also the source whose function calls this node listens to.
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IRfcProxy rfcProxy;
        
        // Returns null here, so addToHistory does nothing unless a subclass overrides this to
        // return a key.
        protected internal virtual string getBWObjectKey() {
            return null;
        }
        
        // Forwards the stored proxy with every argument unchanged; addToHistory uses it with the
        // CREATE action and the HISTORY view.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(144)]
        protected internal virtual IOsMasterAlterNodeRefResult alterNodeRefs(OsMasterAction action, OsNodeType objectType, OsMasterView objectView, string objectKey, string objectTechName, string objectText) {
            return BWOsProviderRfcFunctions.alterNodeRefs(rfcProxy, action, objectType, objectView, objectKey, objectTechName, objectText);
        }
        
        // Builds one QueryCdsServiceCombinations per row of the E_TX_NODES_ADD export table,
        // pairing the row's OBJ_KEY and CDS_VIEWNAME with the SERVICENAME of every row in its
        // nested SERVICES table. For example, a row with key K, view V and two service rows S1 and
        // S2 gives create(K, V, [S1, S2]). An empty export table yields an empty list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
            160, 91, 102, 108, 102, 101, 103, 108, 103, 109, 103, 101, 104, 105, 244, 61, 
            233, 69, 109, 241, 52, 235, 78 })]
        [Signature("(Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcFunction;)Ljava/util/List<L" +
            "com/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceC" +
            "ombinations;>;")]
        protected internal virtual List getQueryname2Services(IRfcFunction function) {
            ArrayList queryname2Services = new ArrayList();
            IRfcTable addRfcNodesRfcTable = function.getExportTableParameter("E_TX_NODES_ADD");
            // Resetting the cursor makes the first nextRow call land on the first row, so no row
            // is skipped.
            addRfcNodesRfcTable.beforeFirstRow();
            while (addRfcNodesRfcTable.nextRow()) {
                IRfcTableRow addRfcNodesRow = addRfcNodesRfcTable.getTableRow();
                string nodeKey = ((IRfcStructure) (addRfcNodesRow)).getString("OBJ_KEY");
                ArrayList serviceNames = new ArrayList();
                IRfcTable services = ((IRfcStructure) (addRfcNodesRow)).getTable("SERVICES");
                services.beforeFirstRow();
                // The check comes before advancing, so an empty SERVICES table leaves serviceNames
                // empty rather than reading a row.
                while (services.hasNext()) {
                    services.nextRow();
                    IRfcTableRow serviceRow = services.getTableRow();
                    serviceNames.add(((IRfcStructure) (serviceRow)).getString("SERVICENAME"));
                }
                string queryName = ((IRfcStructure) (addRfcNodesRow)).getString("CDS_VIEWNAME");
                queryname2Services.add((object) QueryCdsServiceCombinations.create(nodeKey, queryName, 
                    serviceNames));
            }
            return queryname2Services;
        }
        
        // Registration happens inside the constructor, so the node is already a listener on the
        // proxy before any subclass constructor body runs; the proxy is dereferenced here and so
        // cannot be null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 188, 105, 103, 108 })]
        public BWOsProviderRfcProxyNode(IApplicationBase application, IRfcProxy rfcProxy) : 
                base(application) {
            this.rfcProxy = rfcProxy;
            this.rfcProxy.addFunctionListener(this);
        }
        
        protected internal virtual IRfcProxy getProxy() {
            return rfcProxy;
        }
        
        // Passes null as the helper's third argument and null search criteria; searchNodes is the
        // same call with criteria supplied.
        [Signature("(Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objec" +
            "tservices/generic/OsMasterView;Lcom/sap/ip/bi/bics/objectservices/generic/OsMaste" +
            "rDisplayMode;Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/objectservic" +
            "es/resource/impl/bi/nodes/rfc/IOsMasterNodeStructure;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(70)]
        protected internal virtual List getNodes(OsNodeType objectType, OsMasterView objectView, 
                OsMasterDisplayMode displayMode, string expandNodeId) {
            return BWOsProviderRfcFunctions.getNodes(rfcProxy, objectType, null, objectView, 
                displayMode, expandNodeId, null);
        }
        
        [Signature("(Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objec" +
            "tservices/generic/OsMasterView;Lcom/sap/ip/bi/bics/objectservices/generic/OsMaste" +
            "rDisplayMode;Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/search/IOsSearch" +
            "Criteria;)Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/resource/impl/bi/node" +
            "s/rfc/IOsMasterNodeStructure;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(84)]
        protected internal virtual List searchNodes(OsNodeType objectType, OsMasterView objectView, 
                OsMasterDisplayMode displayMode, string expandNodeId, IOsSearchCriteria searchCriteria) {
            // The only difference from getNodes is that searchCriteria is forwarded, so the helper
            // can filter the nodes it returns.
            return BWOsProviderRfcFunctions.getNodes(rfcProxy, objectType, null, objectView, 
                displayMode, expandNodeId, searchCriteria);
        }
        
        // Forwards the type, key, view and display mode to the helper over the stored proxy.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(98)]
        [Signature("(Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objec" +
            "tservices/generic/OsMasterView;Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservic" +
            "es/generic/OsMasterDisplayMode;Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi" +
            "/bics/objectservices/resource/impl/bi/nodes/rfc/IOsMasterNodePropertyStructure;>;")]
        protected internal virtual List getProperties(OsNodeType objectType, OsMasterView objectView, 
                string objectKey, OsMasterDisplayMode displayMode, string expandNodeId) {
            return BWOsProviderRfcFunctions.getProperties(rfcProxy, objectType, objectKey, 
                objectView, displayMode);
        }
        
        // The flag given to the helper is true only when the master system settings service exists
        // and its CHECK_B4HANA_BACKEND property is an Integer equal to 1. A missing service, a
        // value of another type, or any other number gives false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 58, 98, 172, 102, 108, 127, 17, 162 })]
        protected internal virtual bool isSimpleSearchSupportedBw(OsNodeType objectType) {
            int b4hClient = 0;
            IMasterSystemSettingsService systemSettings = getApplicationBase().getMasterSystemService();
            if (systemSettings != null) {
                object checkB4hClient = systemSettings.getProperty("CHECK_B4HANA_BACKEND");
                if ((checkB4hClient is Integer) && (java.lang.Integer.valueOf(((Integer) (systemSettings.getProperty(
                        "CHECK_B4HANA_BACKEND"))).intValue())).intValue() == 1) {
                    b4hClient = 1;
                }
            }
            return BWOsProviderRfcFunctions.isSimpleSearchSupported(rfcProxy, objectType, (b4hClient != 0));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(128)]
        protected internal virtual bool isAdvancedSearchSupportedBw(OsNodeType objectType) {
            return BWOsProviderRfcFunctions.isAdvancedSearchSupported(rfcProxy, objectType);
        }
        
        // Records this node in the HISTORY view by a CREATE with its type, technical name and
        // text, and only when getBWObjectKey returns a non-null key.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 99, 135, 102, 159, 5 })]
        public override void addToHistory() {
            string bwObjectKey = getBWObjectKey();
            if (bwObjectKey != null) {
                alterNodeRefs(OsMasterAction.CREATE, getType(), OsMasterView.HISTORY, bwObjectKey
                    , getTechnicalName(), getText());
            }
        }
        
        // Asks the helper, over the stored proxy, for the leaf node types this provider supports.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(171)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeTypeLeaf;>;")]
        public virtual List getSupportedTypes() {
            return BWOsProviderRfcFunctions.getSupportedTypes(rfcProxy);
        }
        
        // Called by the proxy after one of its functions runs. If the service bag holds no query
        // service relation, it returns at once.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 127, 123, 102, 129, 127, 11, 98, 117, 118, 174 })]
        public virtual void doPostProcessing(IRfcFunction function) {
            IQueryServiceRelationInternal queryServiceRelation = (IQueryServiceRelationInternal) (
                object) getApplicationBase().getServiceBag().getService(
                IQueryServiceRelation.SERVICE_TYPE);
            if (queryServiceRelation == null) {
                return;
            }
            // Only a call named RSOBJS_GET_NODES (compared ignoring case) that exports
            // E_TX_NODES_ADD, on a proxy whose description is an IRfcProxyObjectDescription, is
            // handled. The parsed combinations are then stored under that description's system
            // alias; every other function is ignored.
            if (java.lang.String.instancehelper_equalsIgnoreCase(function.getName(), 
                    "RSOBJS_GET_NODES") && function.getExportingParameters().hasField("E_TX_NODES_ADD") && 
                    (rfcProxy.getObjectDescription() is IRfcProxyObjectDescription)) {
                string systemAlias;
                systemAlias = ((IRfcProxyObjectDescription) (rfcProxy.getObjectDescription()))
                    .getSystemAlias();
                queryServiceRelation.setQuerynameServices(systemAlias, getQueryname2Services(function));
            }
        }
        
        // Empty: the node does nothing before a proxy function runs.
        public virtual void doPreProcessing(IRfcFunction function) {
        }
    }
}
