/*
 * Builds a query view over a data connection and keeps its query state. The constructor opens a
 * connection from the resource and asks a setup-response factory for the query setup. From that
 * response it fills metadata, variables, dimensions, measure structure, drill paths, three axes
 * and two selections. When the factory returns null, the view stays non-applicable with null
 * members and an empty variable manager. setVariables refreshes the existing variable manager,
 * while submitVariables builds a new view through the after-submit path so dimensions and measures
 * get loaded. Result sets come from the connection, and equality goes by the info provider id.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using global::dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using global::dramevel.ip.bi.bics.poly.api.capabilities.query;
using global::dramevel.ip.bi.bics.poly.api.connection;
using global::dramevel.ip.bi.bics.poly.api.connection.resource;
using global::dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using global::dramevel.ip.bi.bics.poly.api.query;
using global::dramevel.ip.bi.bics.poly.api.query.infoObject;
using global::dramevel.ip.bi.bics.poly.api.response.querySetup;
using global::dramevel.ip.bi.bics.poly.api.response.resultSet;
using global::dramevel.ip.bi.bics.poly.api.util;
using global::dramevel.ip.bi.bics.poly.provider.clientInfo;
using global::dramevel.ip.bi.bics.poly.provider.conn;
using global::dramevel.ip.bi.bics.poly.provider.conn.request;
using global::dramevel.ip.bi.bics.poly.provider.conn.request.builder;
using global::dramevel.ip.bi.bics.poly.provider.factory;
using global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects;
using global::dramevel.ip.bi.bics.poly.provider.feat.condition.qv;
using global::dramevel.ip.bi.bics.poly.provider.feat.drillPath;
using global::dramevel.ip.bi.bics.poly.provider.feat.@internal.testability;
using global::dramevel.ip.bi.bics.poly.provider.feat.logging;
using global::dramevel.ip.bi.bics.poly.provider.feat.selection;
using global::dramevel.ip.bi.bics.poly.provider.qv.axis;
using global::dramevel.ip.bi.bics.poly.provider.qv.metaObject;
using global::dramevel.ip.bi.bics.poly.provider.qv.variables;
using global::dramevel.ip.bi.bics.poly.provider.rs;
using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using global::dramevel.ip.bi.bics.poly.provider.obj.member;
using global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute;
using global::dramevel.ip.bi.bics.poly.provider.obj.measure;
using global::dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using global::dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using global::dramevel.ip.bi.@base.application;
using global::dramevel.ip.bi.@base.application.@base;
using global::dramevel.ip.bi.@base.application.message;
using global::dramevel.ip.bi.@base.@event;
using global::dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.bics.poly.provider.qv
{
    
    [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryView<Lcom/sap/ip/bi/bics/poly/" +
        "provider/qv/axis/MokuAxis;>;")]
    public partial class MokuQueryView : AbstractMokuQueryView
    {
        /// <summary>
        /// Kept after construction because getStaticCapabilities and the test features look up per
        /// connection type, and submitVariables opens a new view on the same resource.
        /// </summary>
        private IPolyConnectionResource connectionResource;

        /// <summary>
        /// Handed to each MokuVariableFactory this view creates, and passed on to the view that
        /// submitVariables builds.
        /// </summary>
        private AbstractMokuQueryViewServiceWithVariables service;

        /// <summary>
        /// Created once in the constructor with a MokuMultiFactory bound to this view; result sets,
        /// variable calls and closing all go through it.
        /// </summary>
        private IPolyConnection connection;

        // False when the query setup gave no response; the other fields are then null.
        private bool applicable;

        /// <summary>
        /// Filled from the setup response; an empty list while variable submission is deferred;
        /// null when the view is not applicable.
        /// </summary>
        private List dimensions;

        /// <summary>
        /// Returned by getInfoProvider, so hashCode and equals rely on its id; null when the view
        /// is not applicable.
        /// </summary>
        private MokuMetaObject metaObject;

        /// <summary>
        /// Built from the setup response using the dimensions list; empty while submission is
        /// deferred; null when not applicable.
        /// </summary>
        private List drillPaths;

        /// <summary>
        /// Null when not applicable or while submission is deferred; otherwise cast from whatever
        /// the measure setup produced.
        /// </summary>
        private IMokuMeasureStructureNotBlended measureStructure;

        /// <summary>
        /// Set on every constructor path, to the empty manager when not applicable, so
        /// getVariableManager does not return null after a completed construction.
        /// </summary>
        private IMokuVariableManager variableManager;

        // Slot 0 is FREE, 1 is ROWS and 2 is COLUMNS.
        private MokuAxis[] axis;

        /// <summary>
        /// Starts as a copy of dimensions, so addMeasureStructureToAxis can insert the measure
        /// structure at index 0 without changing the dimensions list.
        /// </summary>
        private List infoObjectsForDrillDown;

        /// <summary>
        /// Created with the flag true, like createSelection; this view listens for its
        /// STATE_CHANGED events and fills it from the setup response.
        /// </summary>
        private MokuSelection selectionState;

        /// <summary>
        /// Created with the flag false and filled from the selection-space components, which are
        /// built without the metadata object.
        /// </summary>
        private MokuSelection selectionSpace;

        /// <summary>
        /// Wraps the connection factory's test features for this resource's connection type; null
        /// when not applicable.
        /// </summary>
        private MokuTestFeatures testFeatures;

        // Data entry enabled; can be changed through setDataEntryEnabled.
        private bool hsq;

        // Planning supported by the query; fixed after setup.
        private bool hsr;

        /// <summary>
        /// Written only by the parameterless getResultSet; the overload that takes a request does
        /// not record its result.
        /// </summary>
        private IMokuResultSet lastResultSet;

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hss()
        {
        }
        
        /// <summary>
        /// Returns null for a non-applicable view, because the constructor then leaves the metadata
        /// null.
        /// </summary>
        public override MokuMetaObject getInfoProvider()
        {
            return this.metaObject;
        }
        
        [LineNumberTable(449)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IPolyCapabilitiesStatic getStaticCapabilities()
        {
            // Looked up from the factory on each call, keyed by the resource's connection type,
            // with nothing cached here.
            return dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionFactory.INSTANCE.getStaticCapabilities(connectionResource.getConnectionType());
        }
        
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<Lcom/sap/ip/bi/bics/poly/" +
            "provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dim" +
            "ension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMem" +
            "ber;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;Lcom/sap/" +
            "ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;Lcom/sap/ip/bi/b" +
            "ics/poly/provider/rs/MokuRsAxisTuple;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/" +
            "IMokuRsDataCell;>;")]
        public override IPolyConnection getConnection()
        {
            return connection;
        }
        
        [LineNumberTable(408)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite getQueryComposition()
        {
            // Builds a new composite around this view on every call.
            return new global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryViewComposite(this);
        }
        
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDime" +
            "nsion;>;")]
        public override List getDimensions()
        {
            return dimensions;
        }
        
        /// <summary>
        /// Takes the path for a new view: the setup comes from a factory built from the query id
        /// and the application's statistic manager, and afterSubmit is false, so a resetting
        /// connection type may defer loading dimensions.
        /// </summary>
        [LineNumberTable(new byte[] {
            65, 121})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lc" +
            "om/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Lcom/sap/ip/bi/base/service/" +
            "session/ISessionAnchor;Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip" +
            "/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Ljava/lang/String;" +
            ")V")]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.qv.QueryViewInitializationException" })]
        internal MokuQueryView(AbstractMokuQueryViewServiceWithVariables service, ISessionAnchor sessionAnchor, IApplication application, IPolyConnectionResource resource, string queryId) : this(service, sessionAnchor, application, resource, new global::dramevel.ip.bi.bics.poly.provider.qv.QueryIdQuerySetupResponseFactory(queryId, application.getStatisticManager()), false)
        {
        }
        
        public override bool isApplicable()
        {
            return applicable;
        }
        
        /// <summary>
        /// Yields the hsq value only when planning is supported; otherwise it gives false whatever
        /// hsq holds.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 58, 107, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isDataEntryEnabled()
        {
            if (!supportsPlanning())
            {
                return false;
            }
            return hsq;
        }
        
        public override IMokuMeasureStructure getMeasureStructure()
        {
            return measureStructure;
        }
        
        /// <summary>
        /// Shared setup for both entry paths; the factory decides where the setup response comes
        /// from and afterSubmit decides whether loading may be deferred.
        /// </summary>
        [LineNumberTable(new byte[] {
            159, 113, 163, 138, 104, 107, 127, 8, 140, 103,
            120, 110, 102, 103, 103, 103, 103, 103, 103, 107,
            103, 103, 103, 103, 117, 101, 103, 104, 123, 110,
            115, 121, 103, 108, 115, 115, 115, 109, 109, 127,
            8, 107, 103, 107, 107, 101, 114, 110, 127, 0,
            125, 113, 134, 150, 136, 113, 154, 113, 148, 127,
            1, 159, 32, 103, 141})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lc" +
            "om/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Lcom/sap/ip/bi/base/service/" +
            "session/ISessionAnchor;Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip" +
            "/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bi" +
            "cs/poly/provider/qv/IQuerySetupResponseFactory;Z)V")]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.qv.QueryViewInitializationException" })]
        private MokuQueryView(AbstractMokuQueryViewServiceWithVariables service, ISessionAnchor sessionAnchor, IApplication application, IPolyConnectionResource resource, IQuerySetupResponseFactory setupResponseFactory, bool afterSubmit) : base(sessionAnchor, application)
        {
            // Any runtime exception during setup is wrapped in QueryViewInitializationException,
            // so callers only have to handle that one type.
            try
            {
                connectionResource = resource;
                // Client info is copied only when the application provides it; otherwise the
                // resource keeps whatever client info it already had.
                if (application.getClientInfo() != null)
                {
                    MokuClientInfo clientInfo = new MokuClientInfo(application.getClientInfo().getAppName(), application.getClientInfo().getAppVersion(), application.getClientInfo().getComponentName());
                    connectionResource.setClientInfo(clientInfo);
                }
                this.service = service;
                // The connection must exist before the setup factory runs, because the factory
                // receives it to produce the setup response.
                connection = global::dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionFactory.INSTANCE.newConnection(resource, new global::dramevel.ip.bi.bics.poly.provider.factory.MokuMultiFactory(this));
                IPolyQuerySetupResponse setupResponse = setupResponseFactory.create(connection);
                // A null response marks the view non-applicable; every query-dependent field is
                // cleared and construction stops here.
                if (setupResponse == null)
                {
                    applicable = false;
                    dimensions = null;
                    this.metaObject = null;
                    drillPaths = null;
                    measureStructure = null;
                    // The empty manager is used instead of null, so variable code that calls
                    // getVariableManager gets an object even on this path.
                    variableManager = global::dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableManagerEmpty.INSTANCE;
                    this.axis = null;
                    infoObjectsForDrillDown = null;
                    selectionState = null;
                    selectionSpace = null;
                    testFeatures = null;
                    hsq = false;
                    hsr = false;
                    return;
                }
                applicable = true;
                IPolyCapabilitiesFromQuery capabilities = setupResponse.getQueryCapabilities();
                // Both flags start from the same capability; hsq may later change through
                // setDataEntryEnabled, while hsr stays as set here.
                hsq = capabilities.supportsPlanning();
                hsr = capabilities.supportsPlanning();
                // The metadata factory is built from the resource properties, and the result is
                // cast to MokuMetaObject, which the response is expected to produce.
                MokuMetaDataFactory metaDataFactory = new MokuMetaDataFactory(resource.getProperties());
                this.metaObject = (global::dramevel.ip.bi.bics.poly.provider.qv.metaObject.MokuMetaObject)setupResponse.newMetaData(metaDataFactory);
                List variableList = setupResponse.newVariables(this.metaObject, new global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuVariableFactory(this.service));
                // Variables are sorted by their natural order before they reach the variable
                // manager.
                Collections.sort(variableList);
                // The slot order FREE, ROWS, COLUMNS must match addDrillabletoAxis and the index
                // callers pass to getAxis.
                this.axis = new global::dramevel.ip.bi.bics.poly.provider.qv.axis.MokuAxis[3];
                this.axis[0] = new global::dramevel.ip.bi.bics.poly.provider.qv.axis.MokuAxis(this, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE);
                this.axis[1] = new global::dramevel.ip.bi.bics.poly.provider.qv.axis.MokuAxis(this, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
                this.axis[2] = new global::dramevel.ip.bi.bics.poly.provider.qv.axis.MokuAxis(this, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
                // The selections are created before the branch, so they exist even when loading is
                // deferred.
                selectionState = new global::dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSelection(sessionAnchor, true);
                selectionSpace = new global::dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSelection(sessionAnchor, false);
                // Loading is deferred only when this is not after a submit, the query has
                // variables, and the connection type reports that submission resets the query.
                // Example: a first view with two variables on such a type gets empty dimensions
                // and no measure structure; submitVariables then builds a view with afterSubmit
                // true, which takes the else branch.
                if (!afterSubmit && !variableList.isEmpty() && getStaticCapabilities().getVariableCapabilities().isSubmissionResettingQuery())
                {
                    dimensions = Collections.emptyList();
                    measureStructure = null;
                    drillPaths = Collections.emptyList();
                    infoObjectsForDrillDown = Collections.emptyList();
                }
                else
                {
                    // The measure setup comes from the same metadata, and its measures and
                    // capabilities feed the structure factory bound to this view.
                    dimensions = setupResponse.newDimensions(this.metaObject);
                    IPolyMeasureSetupResponse measureSetup = setupResponse.newMeasureSetup(this.metaObject);
                    measureStructure = (global::dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructureNotBlended)measureSetup.newMeasureStructure(new global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuMeasureStructureFactory(this, measureSetup.newMeasuresAndCapabilities()));
                    // Drill paths are resolved against the dimensions just created, so this must
                    // follow newDimensions.
                    drillPaths = setupResponse.newDrillPaths(this.metaObject, global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory.INSTANCE, dimensions);
                    infoObjectsForDrillDown = new ArrayList(dimensions);
                    // Must run after measureStructure and infoObjectsForDrillDown are set, because
                    // it places the structure on an axis and inserts it into that list.
                    setupDrillablesOnCorrectAxis();
                }
                // The manager receives the sorted variables, the ignorable variables from the
                // query capabilities, and the afterSubmit flag.
                variableManager = global::dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableManager.newInstance(this, variableList, capabilities.getIgnorableVariables(), afterSubmit);
                MokuSelectionComponentFactory componentFactory = new MokuSelectionComponentFactory(this);
                selectionState.registerEventListener(global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
                // Each selection gets its components through addSelectionComponents, which wraps
                // every component in its own list; the state selection's components are built with
                // the metadata object.
                addSelectionComponents(selectionState, setupResponse.newSelectionComponents(this.metaObject, componentFactory));
                selectionSpace.registerEventListener(global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
                addSelectionComponents(selectionSpace, setupResponse.newSelectionSpaceComponents(componentFactory));
                testFeatures = new global::dramevel.ip.bi.bics.poly.provider.feat.@internal.testability.MokuTestFeatures(dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionFactory.INSTANCE.getTestFeatures(connectionResource.getConnectionType()));
                // Runs last because it needs both the dimensions and the filled axes; on the
                // deferred path the dimensions are empty, so it returns without change.
                alignVersionDefaultPosition();
            }
            catch (java.lang.RuntimeException exception)
            {
                throw new global::dramevel.ip.bi.bics.poly.provider.qv.QueryViewInitializationException(exception);
            }
        }
        
        /// <summary>
        /// Walks the dimensions in order. A dimension whose name equals the measure structure id
        /// puts the measure structure at that point, and that dimension itself is not placed on any
        /// axis. Every other dimension goes to its own default axis. Example: for [A, M, B] with M
        /// named like the structure id, the order is A, then the structure, then B. If no name
        /// matches, the structure is added after all the dimensions.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 82, 98, 103, 114, 127, 7, 102, 98, 101,
            237, 58, 242, 74, 102, 166})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDrillablesOnCorrectAxis()
        {
            bool measureStructureAdded = false;
            for (int index = 0; index < dimensions.size(); index++)
            {
                MokuDimension dimension = (MokuDimension)dimensions.get(index);
                if (measureStructure != null && java.lang.String.instancehelper_equals(dimension.getName(), measureStructure.getId()))
                {
                    addMeasureStructureToAxis();
                    measureStructureAdded = true;
                }
                else
                {
                    addDrillabletoAxis(dimension, dimension.getDefaultAxis());
                }
            }
            if (!measureStructureAdded)
            {
                addMeasureStructureToAxis();
            }
        }
        
        /// <summary>
        /// Each component gets a new list created by its own info object, and that list is appended
        /// to the selection's cartesian product. Example: two components on the same info object
        /// end up in two separate lists.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 74, 120, 108, 109, 242, 61, 232, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/feat/selection/MokuSelection;Ljava/util/List<Lc" +
            "om/sap/ip/bi/bics/poly/provider/feat/selection/IMokuComponent;>;)V")]
        private void addSelectionComponents(MokuSelection selection, List components)
        {
            Iterator iterator = components.iterator();
            while (iterator.hasNext())
            {
                IMokuComponent component = (IMokuComponent)iterator.next();
                IMokuComponentList componentList = component.getInfoObject().createSelectionComponentList();
                componentList.getComponents().add(component);
                selection.getCartesianProduct().getComponents().add(componentList);
            }
        }
        
        /// <summary>
        /// The properties give the axis for the version characteristic, depending on planning
        /// support. When that axis is null or no dimension has the VERSION type, nothing moves.
        /// Otherwise the version dimension is added to that axis and one occurrence is removed from
        /// the FREE axis. Example: a version dimension that defaults to FREE, with ROWS configured,
        /// ends up on rows only.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 117, 114, 102, 129, 103, 102, 129, 104, 116})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void alignVersionDefaultPosition()
        {
            PolyAxis versionAxis = getProperties().getVersionCharacteristicAxis(supportsPlanning());
            if (versionAxis == null)
            {
                return;
            }
            MokuDimension versionDimension = getVersionDimension();
            if (versionDimension == null)
            {
                return;
            }
            addDrillabletoAxis(versionDimension, versionAxis);
            this.axis[0].getInfoObjectsForDrillDown().remove(versionDimension);
        }
        
        /// <summary>
        /// Only a non-null structure with members is placed. With planning it always goes to ROWS,
        /// otherwise to its own default axis, and it is also put at the front of
        /// infoObjectsForDrillDown.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 100, 127, 1, 127, 13, 146})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addMeasureStructureToAxis()
        {
            if (measureStructure != null && !((IMokuMeasureStructure)measureStructure).getMembers().isEmpty())
            {
                addDrillabletoAxis(measureStructure, !supportsPlanning() ? measureStructure.getDefaultAxis() : PolyAxis.ROWS);
                infoObjectsForDrillDown.add(0, measureStructure);
            }
        }
        
        /// <summary>
        /// ROWS maps to slot 1 and COLUMNS to slot 2; any other value, FREE or null included, falls
        /// through to slot 0. The drillable is cast to IMokuInfoObjectNotBlended, so other
        /// drillables fail with a cast exception.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 107, 107, 121, 112, 121, 101, 153})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addDrillabletoAxis(IPolyDrillable drillable, PolyAxis targetAxis)
        {
            if (targetAxis == PolyAxis.ROWS)
            {
                this.axis[1].getInfoObjectsForDrillDown().add((IMokuInfoObjectNotBlended)drillable);
            }
            else if (targetAxis == PolyAxis.COLUMNS)
            {
                this.axis[2].getInfoObjectsForDrillDown().add((IMokuInfoObjectNotBlended)drillable);
            }
            else
            {
                this.axis[0].getInfoObjectsForDrillDown().add((IMokuInfoObjectNotBlended)drillable);
            }
        }
        
        /// <summary>
        /// Reflects the query capability read at setup; setDataEntryEnabled and isDataEntryEnabled
        /// both check it.
        /// </summary>
        public override bool supportsPlanning()
        {
            return hsr;
        }
        
        /// <summary>
        /// Returns the first dimension whose semantic type is VERSION by reference comparison, or
        /// null when none has it.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 130, 125, 103, 107, 226, 61, 232, 70})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MokuDimension getVersionDimension()
        {
            Iterator iterator = dimensions.iterator();
            while (iterator.hasNext())
            {
                MokuDimension dimension = (MokuDimension)iterator.next();
                SemanticValueType semanticType = dimension.getSemanticalType();
                if (semanticType == SemanticValueType.VERSION)
                {
                    return dimension;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Collects the characteristic of each current variable that is member-based, in variable
        /// order; other variables are skipped, and duplicates are kept when two variables share a
        /// characteristic.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 146, 102, 127, 3, 107, 133, 103, 237, 59,
            232, 71})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDim" +
            "ension;>;")]
        private List getVariableDimensions()
        {
            ArrayList arrayList = new ArrayList();
            Iterator iterator = variableManager.getCurrentVariables().iterator();
            while (iterator.hasNext())
            {
                IMokuVariable variable = (IMokuVariable)iterator.next();
                if (!(variable is IMokuVariableMemberBasedObject))
                {
                    continue;
                }
                IMokuVariableMemberBasedObject memberBasedVariable = (IMokuVariableMemberBasedObject)variable;
                arrayList.add(memberBasedVariable.getCharacteristic());
            }
            return arrayList;
        }
        
        /// <summary>
        /// The connection's result set is wrapped by MokuResultSetPlanning. A runtime exception is
        /// rethrown in debug mode; otherwise it is logged and an empty result set in the ERROR
        /// state is returned, so callers check the state instead of catching.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 237, 127, 36, 97, 107, 135, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMokuResultSet getResultSet(AbstractMokuResultSetRequest resultSetRequest)
        {
            try
            {
                return MokuResultSetPlanning.newInstance(connection.newResultSet(resultSetRequest), resultSetRequest);
            }
            catch (java.lang.RuntimeException exception)
            {
                if (isDebugMode())
                {
                    throw;
                }
                logException(exception);
                return new MokuResultSetEmpty(PolyResultSetState.ERROR, resultSetRequest);
            }
        }
        
        /// <summary>
        /// Used by submitVariables: the setup comes from a factory built on the submitted request,
        /// and afterSubmit is true, so dimensions and measures are always loaded.
        /// </summary>
        [LineNumberTable(new byte[] {
            61, 115})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lc" +
            "om/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Lcom/sap/ip/bi/base/service/" +
            "session/ISessionAnchor;Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip" +
            "/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bi" +
            "cs/poly/provider/conn/request/MokuResultSetRequest;)V")]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.qv.QueryViewInitializationException" })]
        private MokuQueryView(AbstractMokuQueryViewServiceWithVariables service, ISessionAnchor sessionAnchor, IApplication application, IPolyConnectionResource resource, MokuResultSetRequest request) : this(service, sessionAnchor, application, resource, new global::dramevel.ip.bi.bics.poly.provider.qv.SubmitVariableQuerySetupResponseFactory(request), true)
        {
        }
        
        /// <summary>
        /// Re-reads the variables with the current variable dimensions passed along, sorts them as
        /// the constructor does, and updates the existing manager in place rather than replacing
        /// it.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 140, 126, 102, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQuerySetupResponse<Lcom/sap/" +
            "ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider" +
            "/obj/infoObj/dimension/MokuDimension;>;)V")]
        private void updateVariableManager(IPolyQuerySetupResponse setupResponse)
        {
            List variableList = setupResponse.newVariables(this.metaObject, new global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuVariableFactory(this.service), getVariableDimensions());
            Collections.sort(variableList);
            variableManager.update(variableList);
        }
        
        /// <summary>
        /// Index 0 is FREE, 1 is ROWS and 2 is COLUMNS; any other index throws, and the axis array
        /// is null for a non-applicable view.
        /// </summary>
        [LineNumberTable(288)]
        protected internal override IMokuAxis getAxis(int index)
        {
            return this.axis[index];
        }
        
        /// <summary>
        /// Builds the request from this view's current state and records the outcome as the last
        /// result set, including an empty ERROR result.
        /// </summary>
        [LineNumberTable(313)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMokuResultSet getResultSet()
        {
            IMokuResultSet resultSet = getResultSet(new MokuResultSetRequestBuilder((IMokuQueryView)this).build());
            lastResultSet = resultSet;
            return resultSet;
        }
        
        /// <summary>
        /// Builds a whole new view from a request built on this view's current state; this view
        /// itself stays unchanged. It returns null when the new view is not applicable, or after an
        /// exception, which posts the SET_VARIABLE_RUNTIME_EXCEPTION message with the exception's
        /// text.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 205, 127, 10, 127, 57, 97, 127, 30})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMokuQueryView submitVariables()
        {
            try
            {
                MokuQueryView queryView = new MokuQueryView(this.service, getSessionAnchor(), getApplication(), connectionResource, new MokuResultSetRequestBuilder((IMokuQueryView)this).build());
                return !queryView.isApplicable() ? null : queryView;
            }
            catch (java.lang.Exception exception)
            {
                ((IMessageProducer)getApplication().getMessageManager()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), MokuMessage.SET_VARIABLE_RUNTIME_EXCEPTION.getName(), new string[] { java.lang.Throwable.instancehelper_getMessage(exception) });
                return null;
            }
        }
        
        /// <summary>
        /// Sends the current state to the connection. A null response leaves the variable manager
        /// unchanged but still returns true. A runtime exception returns false and posts an error
        /// message unless noMessages is set.
        /// </summary>
        [LineNumberTable(new byte[] {
            159, 60, 131, 119, 102, 159, 31, 102, 102, 159,
            30, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setVariables(bool noMessages)
        {
            try
            {
                IPolyQuerySetupResponse setupResponse = connection.setVariables(new MokuResultSetRequestBuilder((IMokuQueryView)this).build());
                if (setupResponse != null)
                {
                    updateVariableManager(setupResponse);
                }
            }
            catch (java.lang.RuntimeException exception)
            {
                if (!noMessages)
                {
                    ((IMessageProducer)getApplication().getMessageManager()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), MokuMessage.SET_VARIABLE_RUNTIME_EXCEPTION.getName(), new string[] { java.lang.Throwable.instancehelper_getMessage(exception) });
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sends a request built from the current state, with no exception handling, so connection
        /// failures reach the caller.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 231, 118})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void cancelVariables()
        {
            connection.cancelVariables(new MokuResultSetRequestBuilder((IMokuQueryView)this).build());
        }
        
        /// <summary>
        /// Null until the parameterless getResultSet has been called.
        /// </summary>
        public override IMokuResultSet getLastResultSet()
        {
            return lastResultSet;
        }
        
        /// <summary>
        /// Both selections register this view for STATE_CHANGED events, but the body is empty, so
        /// those events have no effect here.
        /// </summary>
        public override void onEvent(IEvent @event)
        {
        }
        
        public override MokuSelection getSelectionState()
        {
            return selectionState;
        }
        
        public override MokuSelection getSelectionSpace()
        {
            return selectionSpace;
        }
        
        /// <summary>
        /// Returns a new selection with the same flag as the state selection; it is neither
        /// registered for events nor filled with components.
        /// </summary>
        [LineNumberTable(384)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MokuSelection createSelection()
        {
            return new MokuSelection(getSessionAnchor(), true);
        }
        
        /// <summary>
        /// Returns a new condition bound to this view on every call.
        /// </summary>
        [LineNumberTable(394)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IProviderQvCondition createCondition()
        {
            return new global::dramevel.ip.bi.bics.poly.provider.feat.condition.qv.MokuQvCondition(this);
        }
        
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPath;>;")]
        public override List getDrillPaths()
        {
            return drillPaths;
        }
        
        /// <summary>
        /// Null for a non-applicable view.
        /// </summary>
        public virtual MokuTestFeatures getTestFeatures()
        {
            return testFeatures;
        }
        
        /// <summary>
        /// Returns false on every call.
        /// </summary>
        public override bool showMultipleMatchingMembers()
        {
            return false;
        }
        
        /// <summary>
        /// Closes the connection and passes it the metadata object.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 53, 113})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            connection.closeConnection(this.metaObject);
        }
        
        /// <summary>
        /// Without planning support it throws UnsupportedOperationException; otherwise it stores
        /// the flag that isDataEntryEnabled returns.
        /// </summary>
        [LineNumberTable(new byte[] {
            159, 32, 99, 107, 139, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setDataEntryEnabled(bool enable)
        {
            if (!supportsPlanning())
            {
                throw new java.lang.UnsupportedOperationException();
            }
            hsq = enable;
        }
        
        /// <summary>
        /// Hashes only the info provider id, to match equals. Example: id null gives 37 * 1 + 0 =
        /// 37; otherwise it gives 37 plus the string's .NET hash code.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 85, 98, 108, 120})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int result = 1;
            string id = getInfoProvider().getId();
            result = 37 * result + (id != null ? id.GetHashCode() : 0);
            return result;
        }
        
        /// <summary>
        /// Any IMokuQueryView counts as equal when its info provider id equals this one's, even if
        /// it is a different class or uses a different connection.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 93, 103, 130, 102, 130, 107, 130, 135, 127,
            1, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (!(obj is IMokuQueryView))
            {
                return false;
            }
            IMokuQueryView other = (IMokuQueryView)obj;
            if (!java.lang.String.instancehelper_equals(getInfoProvider().getId(), other.getInfoProvider().getId()))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Delegates to getMeasureStructure and is hidden from editor browsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
        [global::IKVM.Attributes.NameSigAttribute("getMeasureStructure", "()Ldramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public virtual IMokuMeasureStructure __nf1397909060bb317b357717b()
        {
            return this.getMeasureStructure();
        }
        
        /// <summary>
        /// Delegates to getAxis with the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4164)]
        [global::IKVM.Attributes.NameSigAttribute("getAxis", "(I)Ldramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        protected internal virtual IMokuAxis __n9452012cd54fc96680d67a52(int i)
        {
            return this.getAxis(i);
        }
        
        /// <summary>
        /// Keeps only MokuDimension entries in their original order, dropping the measure structure
        /// and any other info objects; the input list is not changed.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 158, 102, 120, 107, 13, 232, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/IMokuInfoObjectNotBlend" +
            "ed;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/Mok" +
            "uDimension;>;")]
        public static List createDimensions(List infoObjectsForDrillDown)
        {
            ArrayList arrayList = new ArrayList();
            Iterator iterator = infoObjectsForDrillDown.iterator();
            while (iterator.hasNext())
            {
                IMokuInfoObjectNotBlended infoObject = (IMokuInfoObjectNotBlended)iterator.next();
                if (!(infoObject is MokuDimension))
                {
                    continue;
                }
                arrayList.add((MokuDimension)infoObject);
            }
            return arrayList;
        }
        
        /// <summary>
        /// Holds the empty manager for a non-applicable view.
        /// </summary>
        public override IMokuVariableManager getVariableManager()
        {
            return variableManager;
        }
        
        /// <summary>
        /// Returns the live list held by this view, not a copy, so changes through it affect the
        /// view.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/IMokuInfoObjectNotBlend" +
            "ed;>;")]
        public override List getInfoObjectsForDrillDown()
        {
            return infoObjectsForDrillDown;
        }
        
        /// <summary>
        /// Calls the base class's dou once when the type is initialized.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        static MokuQueryView()
        {
            AbstractMokuQueryView.dou();
        }
    }
}
