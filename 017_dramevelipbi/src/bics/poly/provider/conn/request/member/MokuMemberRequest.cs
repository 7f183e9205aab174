/*
 * A request for the members of one dimension is built and described here. The first factory takes
 * ready-made dimension filters, merges them with the dimension's background filters for the access
 * mode, and picks the member attributes. The second factory turns an optional selected member into
 * those filters and then calls the first. The constructor gives the base class a one-entry map
 * from the dimension to its drillable properties, and it stores the member limit, a sorting built
 * from the dimension's member sorting and the value-help variable name. isCacheable and the
 * equality methods read these fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.conn.request.sorting;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.api.query;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;

 namespace dramevel.ip.bi.bics.poly.provider.conn.request.member{
[Implements(new string[] {"dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest"})]
public class MokuMemberRequest : AbstractMokuRequest, IPolyMemberRequest
{
    internal static MokuMemberRequest newInstance(IMokuDimension dimension, MokuAccessMode accessMode, List dimFilters, List filters, IMokuAttribute attribute, MokuHierarchyProperties props, Integer maxMembers, List variables, string variableOfValueHelp)
    {
        // A null access mode fails at once, before the dimension is queried.
        if (accessMode == null)
        {
            throw new NullPointerException();
        }
        List defaultDynamicFilters = dimension.getBackgroundFilters(accessMode);
        

        // The filters go into a new list, so the caller's dimFilters is not changed. Given filters
        // come first, then background filters: [f1] and [b1, b2] give [f1, b1, b2].
        ArrayList dynamicFilters = new ArrayList(dimFilters);
        dynamicFilters.addAll(defaultDynamicFilters);

        // A given attribute becomes the only member attribute; without one, the dimension's member
        // access attributes are used.
        List memberAttributes = attribute != null ? Arrays.asList(new IMokuAttribute [] {attribute}) : dimension.getMemberAccessAttributes();
        return new MokuMemberRequest(dimension.getQueryView().getQueryComposition(), dimension, dynamicFilters, filters, props, maxMembers, memberAttributes, variables, variableOfValueHelp);
    }
    [LineNumberTable(new byte[] {159, 184, 114, 144, 159, 22})]
    internal static MokuMemberRequest newInstance(IMokuDimension dimension, MokuAccessMode accessMode, IProviderComponent member, List filters, IMokuAttribute attribute, MokuHierarchyProperties props, Integer maxMembers, List variables, string variableOfValueHelp)
    {
        // The check uses reference identity, so a member whose info object is another instance of
        // an equal dimension is still rejected.
        if (member != null && (object) member.getInfoObject() != (object) dimension)
        {
            throw new IllegalArgumentException("Selection of wrong provider, or actually multiple dimension instances (then use equals)");
        }
        // With no member the dimension filters are an empty immutable list. Otherwise the member
        // becomes a filter composite with MATCHED_NODE hierarchical filtering, and its dynamic
        // filters are used.
        List dimFilters = member != null ? MokuFilterComposite.getInstance(Arrays.asList(new IMokuComponentBase [] {(IMokuComponentBase) member}), PolyHierarchicalFilteringOption.MATCHED_NODE, false).getDynamicFiltersList() : Collections.emptyList();
        return newInstance(dimension, accessMode, dimFilters, filters, attribute, props, maxMembers, variables, variableOfValueHelp);
    }
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private IMokuDimension dimension;

    // May be null, which is one of the conditions in isCacheable.
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private Integer maxMembers;

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private MokuSortingSectionMember memberAccessSorting;

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private string variableOfValueHelp;

    private MokuMemberRequest(IPolyQueryComposite queryComposite, IMokuDimension dimension, List dynamicFilters, List filters, MokuHierarchyProperties props, Integer maxMembers, List memberAttributes, List variables, string variableOfValueHelp) : base(queryComposite, Collections.singletonMap(dimension, MokuDrillableProperties.newInstanceForMembers(dimension, props, memberAttributes)), dynamicFilters, filters, Collections.emptyList(), variables, Collections.emptySet())
    {
        this.dimension = dimension;
        this.maxMembers = maxMembers;
        // The sorting is taken once at construction, from the dimension's member sorting at that
        // moment.
        this.memberAccessSorting = dimension.getMemberSorting().newPolyMemberSorting();

        this.variableOfValueHelp = variableOfValueHelp;
    }

    public virtual IMokuDimension getDimension()
    {
        return dimension;
    }

    public virtual string getVariableOfValueHelp()
    {
        return variableOfValueHelp;
    }

    public virtual bool hasVariableOfValueHelp()
    {
        // Any non-null name counts, including an empty one.
        if (variableOfValueHelp != null)
            return true;
        return false;
    }

    [LineNumberTable(new byte[] {31, 124, 115})]
    internal virtual bool isCacheable()
    {
        // This reads the drillable properties entry for this request's dimension and expects it to
        // be a MokuDrillableProperties.
        IPolyHierarchyProperties hierProps = ((MokuDrillableProperties)getDrillableProperties().get(dimension)).getHierarchyProperties();
        // -1 stands for "no initial drill level" when there are no hierarchy properties, so it
        // matches the test below.
        int initialDrillLevel = hierProps != null ? hierProps.getInitialDrillLevel() : - 1;
        // All four must hold: no member limit, no dynamic filters, a dimension whose semantic type
        // is not VERSION, and no initial drill level. Setting maxMembers to 100 alone makes the
        // request not cacheable.
        if (maxMembers == null && getDynamicFilters().isEmpty() && dimension.getSemanticalType() != SemanticValueType.VERSION && initialDrillLevel == - 1)
            return true;
        return false;
    }

    public virtual Integer getMaxMembers()
    {
        return maxMembers;
    }

    public virtual IPolySortingSectionMember getMemberSorting()
    {
        return memberAccessSorting;
    }

    [LineNumberTable(new byte[] {54, 103, 127, 3, 127, 3, 127, 3})]
    public override int hashCode()
    {
        // The base hash is extended with 31-multiplier steps, and null fields add 0; base 7 and a
        // dimension hash of 3 give 220 after the first step.
        int result = base.hashCode();
        result = 31 * result + (dimension != null ? ((object) dimension).GetHashCode() : 0);
        result = 31 * result + (maxMembers != null ? maxMembers.GetHashCode() : 0);
        result = 31 * result + (memberAccessSorting != null ? memberAccessSorting.hashCode() : 0);
        return result;
    }

    [LineNumberTable(new byte[] {63, 103, 130, 108, 130, 107, 130, 103, 107, 107, 130, 118, 130, 107, 107, 130, 
                    118, 130, 107, 107, 130, 118, 130})]
    public override bool equals(object obj)
    {
        // Identity is checked first, then base equality and type, then dimension, maxMembers and
        // sorting with null-safe checks. These are the same fields hashCode uses, so the two
        // methods stay consistent.
        if (this == obj)
            return true;
        if (!base.equals(obj))
            return false;
        if (!(obj is MokuMemberRequest))
            return false;
        MokuMemberRequest that = (MokuMemberRequest) obj;
        if (dimension == null)
        {
            if (that.dimension != null)
                return false;
        }
        else if (!((object) dimension).Equals(that.dimension))
        {
            return false;
        }
        if (maxMembers == null)
        {
            if (that.maxMembers != null)
                return false;
        }
        else if (!maxMembers.Equals(that.maxMembers))
        {
            return false;
        }
        if (memberAccessSorting == null)
        {
            if (that.memberAccessSorting != null)
                return false;
        }
        else if (!memberAccessSorting.equals(that.memberAccessSorting))
        {
            return false;
        }
        return true;
    }

    // This public bridge returns the dimension under the API's IPolyDimension type.
    [LineNumberTable(1)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [NameSig("getDimension", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
    [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
    public virtual IPolyDimension getPolyDimension()
    {
        return getDimension();
    }

    // Interface callers reach getDimension through the bridge.
    [HideFromJava]
    IPolyDimension IPolyMemberRequest.getDimension()
    {
        return getPolyDimension();
    }

    // The interface call is passed on to the getAssignedProperties that this class inherits.
    [HideFromJava]
    IPolyDrillableProperties IPolyDrillablePropertiesContainer.getAssignedProperties(IPolyDrillable drillable)
    {
        return getAssignedProperties(drillable);
    }
}
}
