/*
 * Defines, without any executable code, the contracts of a query API whose behaviour lives
 * entirely in implementing classes. A composite groups one primary query id with secondary queries
 * and blend relationships. Member, result-set and level requests share a base request that carries
 * that composite, filters, variables, delta drills and flags. Every request, together with the
 * hierarchy batch, resolves per-drillable settings through IPolyDrillablePropertiesContainer.
 * Member, measure and formula subinterfaces redeclare getters with new to return more specific
 * types. Collections are raw java.util List and Set, so no signature fixes their element types.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.api.query
{
    /// <summary>
    /// Groups a primary query id with lists of secondary queries and blend relationships; nothing
    /// in these signatures ties the lists to the primary, so keeping them consistent falls to
    /// implementations.
    /// </summary>
    public interface IPolyQueryComposite
    {
        IPolyQueryId getPrimaryQuery();

        List getSecondaryQueries();

        List getBlendRelationships();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    /// <summary>
    /// Settings for one drillable. It inherits getPresentations from IPolyInfoObjectProperties and
    /// adds hierarchy, attribute, aggregation, alignment and read-mode settings.
    /// </summary>
    public interface IPolyDrillableProperties : IPolyInfoObjectProperties
    {
        bool isConditionalAggregationVisibility();

        IPolyHierarchyProperties getHierarchyProperties();

        List getAttributes();

        /// <summary>
        /// Attribute-level properties come back as their own IPolyInfoObjectProperties object, kept
        /// apart from the drillable's own presentations.
        /// </summary>
        IPolyInfoObjectProperties getAttributeProperties(IPolyAttribute ipa);

        List getAggregationTypes();

        PolyResultMemberAlignment getResultMemberAlignment();

        PolyReadMode getReadMode();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    /// <summary>
    /// Single lookup from a drillable to its assigned properties; each request interface here
    /// inherits it, either directly or through IPolyBaseRequest.
    /// </summary>
    public interface IPolyDrillablePropertiesContainer
    {
        IPolyDrillableProperties getAssignedProperties(IPolyDrillable ipd);
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    /// <summary>
    /// Shared core of member and result-set requests: the query composition, dynamic and fixed
    /// filters as separate lists, variables, delta drills and a set of global flags.
    /// </summary>
    public interface IPolyBaseRequest : IPolyDrillablePropertiesContainer
    {
        IPolyQueryComposite getQueryComposition();

        List getDynamicFilters();

        List getFixedFilters();

        List getVariables();

        List getDeltaDrills();

        /// <summary>
        /// Returned as a java.util.Set, so it holds no duplicate flags and the interface promises
        /// no order.
        /// </summary>
        Set getGlobalFlags();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.member
{
    /// <summary>
    /// Listing IPolyDrillablePropertiesContainer again adds no members, since IPolyBaseRequest
    /// already extends it.
    /// </summary>
    public interface IPolyMemberRequest : IPolyBaseRequest, IPolyDrillablePropertiesContainer
    {
        IPolyDimension getDimension();

        /// <summary>
        /// java.lang.Integer rather than int, so an implementation can return null here; unboxing
        /// it without a check would fail on null.
        /// </summary>
        Integer getMaxMembers();

        IPolySortingSectionMember getMemberSorting();

        /// <summary>
        /// A string getter with a separate boolean in hasVariableOfValueHelp; the interface itself
        /// does not say how the two relate.
        /// </summary>
        string getVariableOfValueHelp();

        bool hasVariableOfValueHelp();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    /// <summary>
    /// Common base of sortings, holding a dimension and a direction. Member sortings add a
    /// presentation and data-cell sortings add a measure.
    /// </summary>
    public interface IPolySortingSection
    {
        IPolyDimension getDimension();

        PolySortingDirection getDirection();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    public interface IPolySortingSectionMember : IPolySortingSection
    {
        IPolyPresentation getPresentation();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    public interface IPolySortingSectionDataCell : IPolySortingSection
    {
        IPolyMeasure getMeasure();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter
{
    /// <summary>
    /// A filter wraps one filter function, which supplies the operator and the exclusion flag.
    /// </summary>
    public interface IPolyFilter
    {
        IPolyFilterFunction getFilterFunction();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter
{
    /// <summary>
    /// Adds a presentation and a hierarchical filtering option on top of the wrapped function.
    /// </summary>
    public interface IPolyFilterWithPresentation : IPolyFilter
    {
        IPolyPresentation getPresentation();

        PolyHierarchicalFilteringOption getHierarchyFilteringOption();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.variable
{
    /// <summary>
    /// Each variable has an id, reports whether it is empty, and lists other variables as
    /// prerequisites.
    /// </summary>
    public interface IPolyVariable : IPolyIdentifiable
    {
        bool isEmpty();

        List getPrerequisiteVariables();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.variable
{
    /// <summary>
    /// The assigned value is typed as object; the interface fixes no runtime type for it.
    /// </summary>
    public interface IPolyVariableSimpleValue : IPolyVariable, IPolyIdentifiable
    {
        object getAssignedValue();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.variable
{
    /// <summary>
    /// Holds a list of filters instead of a single assigned value.
    /// </summary>
    public interface IPolyVariableInfoObjectMember : IPolyVariable, IPolyIdentifiable
    {
        List getFilters();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.variable
{
    /// <summary>
    /// One value entry with low and high bounds as strings, an operator and an exclusion flag.
    /// Supplement field names and low supplements come back as separate lists, and nothing here
    /// ties them together by position.
    /// </summary>
    public interface IPolyVariableValue
    {
        string getLowValue();

        string getHighValue();

        IPolyFilterOperator getComparisonOperator();

        bool isExcluding();

        List getSupplementsFieldNames();

        List getLowSupplements();
    }
}

namespace dramevel.ip.bi.bics.poly.api.logging
{
    /// <summary>
    /// Logger with a single level; a caller can test isInfoEnabled before building the string it
    /// passes to info.
    /// </summary>
    public interface IPolyLogger
    {
        bool isInfoEnabled();

        void info(string s);
    }
}

namespace dramevel.ip.bi.bics.poly.api.logging
{
    public interface IPolyLoggerFactory
    {
        /// <summary>
        /// A logger is requested per java.lang.Class.
        /// </summary>
        IPolyLogger getLogger(Class c);
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function
{
    public interface IPolyFilterFunction
    {
        IPolyFilterOperator getOperator();

        bool isExcluding();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function
{
    /// <summary>
    /// Range function whose start and end values are typed as object, each with its own selection
    /// type.
    /// </summary>
    public interface IPolyFilterBetween : IPolyFilterFunction
    {
        object getStart();

        object getEnd();

        /// <summary>
        /// new hides the inherited getOperator behind a different return type. A class implementing
        /// this interface must supply both methods, one of them as an explicit interface
        /// implementation, and the static type of the reference decides which one runs.
        /// </summary>
        new PolyFilterRangeOperator getOperator();

        PolySelectionType getStartSelectionType();

        PolySelectionType getEndSelectionType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.factory
{
    public interface IPolyTupleFactory
    {
        /// <summary>
        /// Accepts any java.util.Collection and returns the tuple as object, so the concrete tuple
        /// type is left to the implementation.
        /// </summary>
        object newTuple(Collection c);
    }
}

namespace dramevel.ip.bi.bics.poly.api.factory.additionalObjects
{
    public interface IPolyDrillPathFactory
    {
        IPolyDrillPath newDrillPath(string s1, string s2, List l);
    }
}

namespace dramevel.ip.bi.bics.poly.api.factory.additionalObjects
{
    public interface IPolyMeasureStructureFactory
    {
        /// <summary>
        /// Three parameters share the raw List type, so swapping them still compiles; callers rely
        /// on positional order alone.
        /// </summary>
        IPolyMeasureStructure newMeasureStructure(string s, List l1, List l2, PolyPresentationType ppt, IPolyHierarchy iph, List l3, bool b, PolyAxis pa);
    }
}

namespace dramevel.ip.bi.bics.poly.api.factory.additionalObjects
{
    public interface IPolyMetaDataFactory
    {
        /// <summary>
        /// Seven string parameters followed by two java.util.Date values; because the strings share
        /// one type, a misordered argument is not caught at compile time.
        /// </summary>
        IPolyQueryMetaData newMetaData(string s1, string s2, string s3, string s4, string s5, string s6, string s7, Date d1, Date d2);
    }
}

namespace dramevel.ip.bi.bics.poly.api.factory.additionalObjects
{
    /// <summary>
    /// All three creators share the same first eight parameters (two strings, value type, subtype,
    /// two ints, two bools) and return the base IPolyVariable type.
    /// </summary>
    public interface IPolyVariableFactory
    {
        /// <summary>
        /// Adds an object and a string, for 10 parameters in all.
        /// </summary>
        IPolyVariable newSimpleValueVariable(string s1, string s2, PolyValueType pvt, PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, object o, string s3);
        /// <summary>
        /// Adds a list, a dimension and three strings, for 13 parameters, one string more than the
        /// dimension-member form below.
        /// </summary>
        IPolyVariable newHierarchyVariable(string s1, string s2, PolyValueType pvt, PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, List l, IPolyDimension ipd, string s3, string s4, string s5);
        /// <summary>
        /// Adds a list, a dimension and two strings, for 12 parameters.
        /// </summary>
        IPolyVariable newDimensionMemberVariable(string s1, string s2, PolyValueType pvt, PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, List l, IPolyDimension ipd, string s3, string s4);
    }
}

namespace dramevel.ip.bi.bics.poly.api.id 
{
    public interface IPolyIdentifiable
    {
        string getId();
    }
}

namespace dramevel.ip.bi.bics.poly.api.id
{
    /// <summary>
    /// IPolyDimension extends this interface, so each dimension exposes a list of secondary query
    /// ids.
    /// </summary>
    public interface IPolyMergeableObject
    {
        List getSecondaryQueryIds();
    }
}

namespace dramevel.ip.bi.bics.poly.api.id
{
    /// <summary>
    /// Also extended by IPolyDimension, which gives each dimension a query id.
    /// </summary>
    public interface IPolyBlendSourceAssignable
    {
        IPolyQueryId getQueryId();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    public interface IPolyLayoutSection
    {
        List getMeasures();

        /// <summary>
        /// Drillables are fetched one axis per call.
        /// </summary>
        List getDrillables(PolyAxis pa);

        bool hasMeasureFilters();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    /// <summary>
    /// Exception aggregation for one measure, with an aggregation type and a list of context
    /// dimensions.
    /// </summary>
    public interface IPolyExceptionAggregation
    {
        PolyExceptionAggregationType getAggregationType();

        List getContextDimensions();

        IPolyMeasure getMeasure();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    public interface IPolyMeasureAggregationSection
    {
        IPolyMeasure getMeasure();

        PolyDataCellAggregationType getAggregationType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    /// <summary>
    /// Adds layout, sortings, conditions, exception and measure aggregations, planned values, a
    /// data-cell cap and three boolean switches on top of the base request.
    /// </summary>
    public interface IPolyResultSetRequest : IPolyBaseRequest, IPolyDrillablePropertiesContainer
    {
        IPolyLayoutSection getLayout();

        List getDataCellSortings();

        List getMemberSortings();

        List getConditions();

        List getExceptionAggregations();

        List getMeasureAggregations();

        List getPlannedValues();

        /// <summary>
        /// Nullable java.lang.Integer, like the member cap in IPolyMemberRequest.
        /// </summary>
        Integer getMaxDataCells();

        bool showMultipleMatchingMembers();

        bool skipExceptionAggregation();

        bool showDataEntrySupportInformation();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    public interface IPolyInfoObjectProperties
    {
        List getPresentations();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    /// <summary>
    /// Request-side pairing of a dimension id string with its presentations.
    /// </summary>
    public interface IPolyRequestObject
    {
        string getDimensionId();

        List getPresentations();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query
{
    /// <summary>
    /// Links one primary dimension to a list of secondary dimensions.
    /// </summary>
    public interface IPolyBlendRelationship
    {
        IPolyDimension getPrimaryDimension();

        List getSecondaryDimensions();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query
{
    /// <summary>
    /// Because it extends IPolyQueryId, a secondary query can be passed wherever a query id is
    /// expected, and it adds a blend type.
    /// </summary>
    public interface IPolyQuerySecondary : IPolyQueryId, IPolyIdentifiable
    {
        PolyQueryBlendType getPolyBlendType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.@base
{
    /// <summary>
    /// Hierarchy settings: the hierarchy, the drill level to start at as an int, and node
    /// alignment.
    /// </summary>
    public interface IPolyHierarchyProperties
    {
        IPolyHierarchy getHierarchy();

        int getInitialDrillLevel();

        PolyNodeAlignment getNodeAlignment();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query
{
    public interface IPolyValueContainer
    {
        PolyValueType getPolyValueType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.drillable
{
    public interface IPolyDrillableMemberNode
    {
        bool isRootNode();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query
{
    /// <summary>
    /// Adds a fully qualified form and a connection id to the plain id from IPolyIdentifiable.
    /// </summary>
    public interface IPolyQueryId : IPolyIdentifiable
    {
        string getFullyQualifiedId();

        string getConnectionId();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    /// <summary>
    /// Groups hierarchy requests under one dimension name and resolves drillable properties
    /// directly, without IPolyBaseRequest.
    /// </summary>
    public interface IPolyHierarchyBatchRequest : IPolyDrillablePropertiesContainer
    {
        List getHierarchyRequests();

        string getDimensionName();
    }
}

namespace dramevel.ip.bi.bics.poly.api.request.resultSet
{
    /// <summary>
    /// A level request is a full result-set request plus a hierarchy id, so every result-set getter
    /// must be implemented as well.
    /// </summary>
    public interface IPolyLevelRequest : IPolyResultSetRequest, IPolyBaseRequest, IPolyDrillablePropertiesContainer
    {
        string getHierarchyId();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.infoObject
{
    public interface IPolyDrillable : IPolyInfoObject, IPolyValueContainer, IPolyIdentifiable
    {
        PolyAxis getDefaultAxis();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.infoObject
{
    /// <summary>
    /// Combines drillable, identity, query assignment and mergeable behaviour; updateHierarchy
    /// returns nothing, and getAttribute looks an attribute up by string.
    /// </summary>
    public interface IPolyDimension : IPolyDrillable, IPolyInfoObject, IPolyValueContainer, IPolyIdentifiable, IPolyBlendSourceAssignable, IPolyMergeableObject
    {
        void updateHierarchy(string s);

        IPolyAttribute getAttribute(string s);
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.infoObject.presentation
{
    public interface IPolyPresentation : IPolyIdentifiable
    {
        PolyPresentationType getPresentationType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member
{
    public interface IPolyMember
    {
        IPolyInfoObject getPolyInfoObject();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.drillable
{
    /// <summary>
    /// new narrows getPolyInfoObject to IPolyDrillable. A call through an IPolyMember reference
    /// still reaches the IPolyInfoObject-returning member, so implementers supply both.
    /// </summary>
    public interface IPolyDrillableMember : IPolyMember
    {
        new IPolyDrillable getPolyInfoObject();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.node
{
    /// <summary>
    /// Node form of a dimension member with a parent link and a child list. Here getPolyInfoObject
    /// resolves to the IPolyDimension version, since that declaration hides the other two along
    /// every inheritance path.
    /// </summary>
    public interface IPolyDimensionMemberNode : IPolyDimensionMember, IPolyDrillableMember, IPolyMember
    {
        IPolyDimensionMemberNode getParent();

        List getChildren();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension
{
    public interface IPolyDimensionMember : IPolyDrillableMember, IPolyMember
    {
        new IPolyDimension getPolyInfoObject();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension
{
    public interface IPolyDimensionMemberResult : IPolyDimensionMember, IPolyDrillableMember, IPolyMember
    {
        PolyResultAggregationType getPolyResultAggregationType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure
{
    /// <summary>
    /// Measures redeclare getPolyInfoObject to return IPolyMeasureStructure, the type that
    /// IPolyMeasureStructureFactory builds.
    /// </summary>
    public interface IPolyMeasure : IPolyDrillableMember, IPolyMember, IPolyIdentifiable, IPolyValueContainer
    {
        new IPolyMeasureStructure getPolyInfoObject();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting
{
    /// <summary>
    /// Unit settings: type, position, text, a currency flag, and default decimal places and scaling
    /// factor as plain ints.
    /// </summary>
    public interface IPolyUnitDefinition
    {
        PolyUnitType getType();

        PolyUnitPosition getPosition();

        string getText();

        bool isCurrency();

        int getDefaultDecimalPlaces();

        int getDefaultScalingFactor();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime
{
    public interface IPolyCounter : IPolyMeasureRuntime, IPolyMeasure, IPolyDrillableMember, IPolyMember, IPolyIdentifiable, IPolyValueContainer
    {
        IPolyDimension getDimension();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
    /// <summary>
    /// Formula leaf whose value is typed as object; the two subinterfaces below narrow it with new
    /// to a dimension or a measure.
    /// </summary>
    public interface IPolyFormulaOperand : IPolyFormulaObject
    {
        object getPolyValue();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
    public interface IPolyFormulaOperandDimension : IPolyFormulaOperand, IPolyFormulaObject
    {
        new IPolyDimension getPolyValue();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
    public interface IPolyFormulaOperandMeasure : IPolyFormulaOperand, IPolyFormulaObject
    {
        new IPolyMeasure getPolyValue();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator
{
    /// <summary>
    /// Formula node with an operator type and an operand list; since an operator is itself an
    /// IPolyFormulaObject, it can serve as the root returned by IPolyFormulaRuntime.
    /// </summary>
    public interface IPolyFormulaOperator : IPolyFormulaObject
    {
        List getOperands();

        PolyFormulaOperatorType getFormulaOperatorType();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
    public interface IPolyFormulaOperatorTypeProvider
    {
        string getName();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime
{
    public interface IPolyFormulaRuntime : IPolyMeasureRuntime, IPolyMeasure, IPolyDrillableMember, IPolyMember, IPolyIdentifiable, IPolyValueContainer
    {
        IPolyFormulaObject getRoot();
    }
}

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime
{
    /// <summary>
    /// Returns the measure being restricted and a list of drillable filters.
    /// </summary>
    public interface IPolyRestrictionRuntime : IPolyMeasureRuntime, IPolyMeasure, IPolyDrillableMember, IPolyMember, IPolyIdentifiable, IPolyValueContainer
    {
        List newDrillableFilters();

        IPolyMeasure getRestrictedMeasure();
    }
}
