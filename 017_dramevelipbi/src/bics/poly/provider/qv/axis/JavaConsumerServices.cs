/*
 * Declares contracts only, with no method bodies. They cover axes, variables and their managers,
 * result sets and data cells, and planned values for data entry. They also cover factories for
 * query views and query setup responses, HTTP connection variants, logging and performance tracing
 * hooks, and the address types that locate lines, characteristics and tuples in a table design.
 * Where C# sees raw java.util collections or object, the Signature attributes carry the real Java
 * type parameters, and the Implements attributes list the Java interfaces implemented directly. A
 * change to a member's C# declaration must be kept in step with both attributes.
 */
namespace dramevel.ip.bi.bics.poly.provider.qv.axis
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Provider axis that also supports aggregation settings and result alignment, and lists its
    /// drillables and dimensions.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisResultAlignmentSupport" })]
    public interface IMokuAxis : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisResultAlignmentSupport
    {
        // The Signature attribute keeps the Java generic type that the raw java.util.List drops;
        // here the list holds IMokuDrillable or a subtype, so callers may read from it but should
        // not add to it.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;>;")]
        java.util.List getCharacteristics();
        // Unlike the other two lists, this one is typed exactly as a list of IMokuDimension, with
        // no wildcard, so the type itself permits adding dimensions.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
        java.util.List getDimensions();
        // Drillables offered for drill-down, typed with the same upper bound as
        // getCharacteristics.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;>;")]
        java.util.List getInfoObjectsForDrillDown();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Variable that satisfies the variable processor, state serialization, event source and poly
    /// variable contracts. Per its Signature, it is Comparable only to other IMokuVariable
    /// instances.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IProcessorVariable", "dramevel.ip.bi.base.application.variableprocessor.IProcessorVariableBase", "dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable", "java.lang.Comparable" })]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariableBase;Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
    public interface IMokuVariable : dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase, dramevel.ip.bi.@base.application.variables.IVariableBase, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, java.lang.Comparable
    {
        int getDisplayPosition();
        IMokuVariable newDeepCopy();
        void update(IMokuVariable imv);
        // The prerequisite is read back as a string, although addPrerequisiteVariable takes a
        // whole IMokuVariable.
        string getPrerequisiteVariable();
        bool isDependentVariable();
        void addDependentVariable(IMokuVariable imv);
        void addPrerequisiteVariable(IMokuVariable imv);
        // updateState takes a plain string, unlike update, which takes another IMokuVariable.
        void updateState(string s);
    }

    /// <summary>
    /// Manager of one query view's variables, handing out several lists: those from the query
    /// setup, the current set, related copies, and the saved and last valid ones.
    /// </summary>
    public interface IMokuVariableManager
    {
        IMokuQueryView getQueryView();
        /// <summary>
        /// Wildcard-typed list of IMokuVariable or its subtypes, so the exact element type is fixed
        /// by the implementing class.
        /// </summary>
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getVariablesFromQuerySetup();
        /// <summary>
        /// Typed exactly as IMokuVariable, unlike the setup, saved and last valid lists, which use
        /// wildcards.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getCurrentVariables();
        /// <summary>
        /// Keyed by a string argument; the list is typed exactly, so the type lets callers add any
        /// IMokuVariable to it.
        /// </summary>
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getRelatedVariablesCopy(string s);
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getSavedVariables();
        void saveCurrentVariables();
        bool hasChangedValues();
        bool hasDependentVariables();
        bool checkValues(bool b);
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getLastValidVariables();
        bool setVariables(bool b);
        bool isSubmitted();
        void setSubmitted(bool b);
        void cancel();
        /// <summary>
        /// Accepts a list of IMokuVariable or any subtype, matching what the wildcard getters
        /// return.
        /// </summary>
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;)V")]
        void update(java.util.List l);
        /// <summary>
        /// Returns a string for the given dimension, not an IMokuVariable object.
        /// </summary>
        string getVariableOfValueHelp(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension imd);
    }
}

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Variable bound to a dimension and a selection. Implements names only IMokuVariable and the
    /// poly info-object member variable as direct Java interfaces, while the C# list repeats the
    /// inherited ones.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable", "dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableInfoObjectMember" })]
    public interface IMokuVariableMemberBasedObject : IMokuVariable, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase, dramevel.ip.bi.@base.application.variables.IVariableBase, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, java.lang.Comparable, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableInfoObjectMember
    {
        // Returns the dimension type IMokuDimension, not a separate characteristic type.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getCharacteristic();
        dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList getSelection();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Service view of variable handling with two submission calls: submitVariables returns a bool,
    /// while submitVariablesWithQueryReset returns an IMokuQueryView. isSubmissionResettingQuery is
    /// a separate query on the same service.
    /// </summary>
    public interface IMokuVariableManagerService
    {
        bool isSubmissionResettingQuery();
        bool submitVariables();
        IMokuQueryView submitVariablesWithQueryReset();
        /// <summary>
        /// Exact list type, with the same element type as the manager's getCurrentVariables.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
        java.util.List getVariables();
        void cancel();
        bool isSubmitted();
        bool hasChangedValues();
        bool checkValues(bool b);
    }
}

namespace dramevel.ip.bi.bics.poly.provider.rs
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Provider result set addressed by axis and by pairs of integer indexes. It gives access to
    /// its poly result set, its request object and further sub result sets.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet" })]
    public interface IMokuResultSet : dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet
    {
        // Returns the concrete MokuRsAxis class rather than an interface.
        MokuRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
        dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell getDataCell(int i1, int i2);
        int getX(int i);
        int getY(int i);
        // Per its Signature, the poly result set has MokuRsAxisTuple and IMokuRsDataCell as its
        // two type arguments.
        [Signature("()Lcom/sap/ip/bi/bics/poly/api/response/resultSet/IPolyResultSet<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
        dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet getPolyResultSet();
        dramevel.ip.bi.bics.poly.provider.conn.request.AbstractMokuResultSetRequest getRequest();
        // A list of further IMokuResultSet instances, typed exactly.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;>;")]
        java.util.List getLastSubResultSets();
        // Accepts a planning cell of any value type and returns a boxed java.lang.Integer rather
        // than an int, so the return type admits null and callers should check before unboxing.
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<*>;)Ljava/lang/Integer;")]
        java.lang.Integer locateBaseDataCell(dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning imrdcp);
    }
}

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Data cell with currency and unit support that can name its IMokuMeasure.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport", "dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell" })]
    public interface IMokuRsDataCell : dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell
    {
        dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.qv
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Factory for the query setup response of a connection.
    /// </summary>
    public interface IQuerySetupResponseFactory
    {
        /// <summary>
        /// Per its Signature, the connection is typed with IMokuMeasure, MokuDimension and five
        /// wildcards, and the response with IMokuMeasure and MokuDimension; C# sees both as raw
        /// types.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;*****>;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQuerySetupResponse<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;>;")]
        dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQuerySetupResponse create(dramevel.ip.bi.bics.poly.api.connection.IPolyConnection p0);
    }
}

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Value holder generic in T per its Signature, which C# erases to object.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.planning.IPolyPlannedValue" })]
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning/IPolyPlannedValue;")]
    public interface IMokuPlannedValue : dramevel.ip.bi.bics.poly.api.request.resultSet.planning.IPolyPlannedValue
    {
        [Signature("()TT;")]
        object getValue();
        void setValueLock(bool b);
        // Takes T in Java but object in C#, so nothing in this declaration stops a value of the
        // wrong type; getValue returns it as object and needs a cast.
        [Signature("(TT;)V")]
        void setValue(object o);
        bool hasValue();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Data cell with data entry support whose planned value is typed on the same T as the cell.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport" })]
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDataCellDataEntrySupport;")]
    public interface IMokuRsDataCellPlanning : dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
    {
        // Returns the concrete MokuPlannedValue class carrying the cell's T.
        [Signature("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
        value.MokuPlannedValue getPlannedValue();
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;)V")]
        void setPlannedValue(value.MokuPlannedValue mpv);
        bool hasNewValue();
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        java.util.List getInvalidValueMessages();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Planning cell that also has a base cell of the same value type T.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning" })]
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;")]
    public interface IMokuRsDataCellPlanningWithUnit : IMokuRsDataCellPlanning, dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
    {
        [Signature("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;")]
        IMokuRsDataCellPlanning getBaseCell();
    }
}

namespace dramevel.ip.bi.bics.poly.provider.util
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Factory generic in a query view type T bound to IMokuQueryView; after erasure, C# sees the
    /// bound type.
    /// </summary>
    [Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>Ljava/lang/Object;")]
    public interface IMokuQueryViewFactory
    {
        /// <summary>
        /// Takes a query view service of the same T and returns a T, both seen here as their erased
        /// types.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewService<TT;>;)TT;")]
        qv.IMokuQueryView newQueryView(qv.AbstractMokuQueryViewService amqvs);
    }
}

namespace dramevel.ip.bi.bics.service.connection.ina.logging
{
    using System;

    /// <summary>
    /// Logging hook taking the application, a string and a string array.
    /// </summary>
    public interface IINALoggerType
    {
        void log(dramevel.ip.bi.@base.application.IApplication ia, string s, string[] sarr);
    }
}

namespace dramevel.ip.bi.bics.service.generic
{
    using System;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug" })]
    public interface IHttpCancellableConnection : IHttpConnectionDebug, IHttpConnection
    {
        // Overloads the three-argument postRequest with a java.util.concurrent.Callable whose
        // Signature fixes its result as Boolean.
        [Signature("(Lcom/sap/ip/bi/bics/service/generic/RequestUrl;Ljava/lang/String;Ljava/lang/String;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;)Ljava/lang/String;")]
        string postRequest(RequestUrl ru, string s1, string s2, java.util.concurrent.Callable c);
    }
}

namespace dramevel.ip.bi.bics.service.generic
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// HTTP connection with extra setup calls for a connection container and per-method server
    /// paths, plus a three-argument post that returns a string.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.service.generic.IHttpConnection" })]
    public interface IHttpConnectionDebug : IHttpConnection
    {
        void setConnectionContainer(dramevel.ip.bi.@base.service.connection.IConnectionContainer icc);
        string postRequest(RequestUrl ru, string s1, string s2);
        // The server path is set separately for each IHttpConnection.HttpMethod value.
        void setServerPath(IHttpConnection.HttpMethod ihchm, string s);
    }
}

namespace dramevel.ip.bi.bics.service.generic
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Debug connection with a six-argument postRequest overload next to the inherited
    /// three-argument one.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug" })]
    public interface IHttpConnectionDebugWithPassport : IHttpConnectionDebug, IHttpConnection
    {
        string postRequest(RequestUrl ru, string s1, string s2, string s3, string s4, string s5);
    }
}

namespace dramevel.ip.bi.bics.service.generic
{
    using System;

    /// <summary>
    /// Tracing hook for server performance statistics: one call tells whether tracing is enabled,
    /// and the other takes the JSON object to trace.
    /// </summary>
    public interface IInaServerPerformanceStatistics
    {
        void traceServerPerformanceStatistics(json.api.IJsonObject ijo);
        bool serverPerformanceStatisticsEnabled();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Table design address manager that is also a matrix grid dimension and reads values at a
    /// TdPoint.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager" })]
    public interface ITableDesignAddressManagerInternal : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager, dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension
    {
        // getValue has two overloads, the second taking an extra bool, as getDataCellValue does.
        string getValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
        string getValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp, bool b);
        string getDataCellValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp, bool b);
        string getMemberValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
        // Returns an int scaling factor for the point, not a string like the other point readers.
        int getScalingFactor(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Operation collection generic in T bound to ITableDesignOperation; it adds an applicable
    /// sub-collection and change and reset calls to the base collection.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.base.ITdOperationCollectionBase" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<TT;>;")]
    public interface ITdOperationCollection : dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase, java.util.Collection, java.lang.Iterable
    {
        // Returns a Collection of the same T per its Signature, seen as raw in C#.
        [Signature("()Ljava/util/Collection<TT;>;")]
        java.util.Collection getApplicableList();
        bool hasFullyChanged();
        void reset();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Base collection of table design operations, itself a java.util.Collection of T, with
    /// last-element access, copying and grouping into sub-lists.
    /// </summary>
    [Implements(new string[] { "java.util.Collection" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Ljava/lang/Object;Ljava/util/Collection<TT;>;")]
    public interface ITdOperationCollectionBase : java.util.Collection, java.lang.Iterable
    {
        // Returns T in Java; C# sees the bound ITableDesignOperation.
        [Signature("()TT;")]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getLastElement();
        // Returns the base type with the same T, not ITdOperationCollection, so a copy of a full
        // collection is typed as the base.
        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<TT;>;")]
        ITdOperationCollectionBase copyInstance();
        bool hasNewlineOperations();
        // Selects operations by TdOperationGroupType into an ITableDesignOperationSubList.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList getSubList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType togt);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Table design axis tuple that adds access to its virtual element, manager, axis and tuple
    /// line on top of the consumer tuple contracts.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.line.ITdTupleView", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
    public interface ITdRsAxisTuple : dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleView, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
    {
        // Virtual element with an unbound type argument, per its Signature.
        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
        dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement();
        dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getTdAxis();
        TableDesignRsAxis getAxis();
        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine getTupleLine();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address
{
    using System;

    /// <summary>
    /// Address part that resolves its axis from matrix information and can write itself to a DOM
    /// writer.
    /// </summary>
    public interface ITdAxisSupport
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
        void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter idw);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Deserializer generic in its result type T.
    /// </summary>
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
    public interface ITdDeserialize
    {
        /// <summary>
        /// Per its Signature, reads from an IDomReader together with a map from UUID to add-line
        /// operations, and returns T as object.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)TT;")]
        object deserialize(dramevel.ip.bi.@base.service.xml.IDomReader idr, java.util.Map m);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Line address that can create its own add-line operation at a TdPosition.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress" })]
    public interface ITdElementNatural : ITdLineAddress, ITdAddress, address.ITdAxisSupport, ITdLineLocatable
    {
        // Returns an add-line operation typed, per its Signature, on some subtype of
        // ITdElementNatural.
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
        operation.ITdOperationAddLine createAddLineOperation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition tp);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
    using System;

    public interface ITdLineLocatable
    {
        /// <summary>
        /// Locates the line through a TdMxGridMatrixEngine and returns a TdLineRangeContainer.
        /// </summary>
        util.linecontainer.TdLineRangeContainer getLineLocation(matrix.engine.core.TdMxGridMatrixEngine tmgme);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
    using System;

    public interface ITdLinePoint
    {
        /// <summary>
        /// Turns the line into a point address using the matrix information.
        /// </summary>
        point.ITdPointAddress toPoint(matrix.common.IMatrixInformation imi);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Natural element that can be virtual; it redeclares createAddLineOperation with a narrower
    /// return type.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdElementNatural" })]
    public interface ITdVirtualisableTuple : ITdElementNatural, ITdLineAddress, ITdAddress, address.ITdAxisSupport, ITdLineLocatable
    {
        // Same parameters as ITdElementNatural.createAddLineOperation but a different return type.
        // The two C# declarations are therefore separate members, and an implementing class must
        // supply one of them as an explicit interface implementation.
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTuple;>;")]
        operation.ITdVirtualTupleElement createAddLineOperation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition tp);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Characteristic address that is also a line point and may be virtualised; it answers queries
    /// against a given query view or matrix information.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLinePoint", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITdCharacteristic", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdVirtualisableCharacteristic" })]
    public interface ITdCharacteristicNatural : ITdLinePoint, ITdCharacteristic, ITdCharacteristicRelated, ITdLineAddress, ITdAddress, address.ITdAxisSupport, ITdLineLocatable, ITdVirtualisableCharacteristic, ITdElementNatural
    {
        bool isStructure();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        bool isHierarchyAssigned(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        // Index of the characteristic, resolved against the given matrix information.
        int getCharacteristicIndex(matrix.common.IMatrixInformation imi);
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Line address tied to a characteristic that can fetch its tuple element from a table design
    /// axis tuple and say whether it is virtual.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress" })]
    public interface ITdCharacteristicRelated : ITdLineAddress, ITdAddress, address.ITdAxisSupport, ITdLineLocatable
    {
        tuple.element.ITdTupleElement getTupleElement(dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple itrat);
        bool isVirtual();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Line inside a characteristic's area that returns its owning natural characteristic.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress" })]
    public interface ITdSingleLineInCharacteristicArea : ITdLineAddress, ITdAddress, address.ITdAxisSupport, ITdLineLocatable
    {
        ITdCharacteristicNatural getCharacteristic();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Presentation line of a characteristic, combining the characteristic-related and single-line
    /// contracts and adding the Presentation it shows.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITdCharacteristicRelated", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITdSingleLineInCharacteristicArea" })]
    public interface ITdPresentationAddress : characteristic.ITdCharacteristicRelated, line.ITdLineAddress, ITdAddress, address.ITdAxisSupport, line.ITdLineLocatable, characteristic.ITdSingleLineInCharacteristicArea
    {
        // Redeclares getCharacteristic with the same signature as
        // ITdSingleLineInCharacteristicArea, so one public method can serve both.
        characteristic.ITdCharacteristicNatural getCharacteristic();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
    }
}

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple
{
    using System;
    using IKVM.Attributes;

    /// <summary>
    /// Tuple line address with a virtual element and a map of its natural elements.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress" })]
    public interface ITdTuple : ITdLineAddress, ITdAddress, address.ITdAxisSupport, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineLocatable
    {
        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
        operation.ITdVirtualTupleElement getVirtualElement();
        // Per its Signature, keys are ITdCharacteristicNatural and values ITdTupleElementNatural;
        // C# sees a raw map.
        [Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
        java.util.Map getNaturalElements();
    }
}
