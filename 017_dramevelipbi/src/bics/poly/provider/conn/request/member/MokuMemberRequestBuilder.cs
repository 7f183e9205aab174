using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member
{
	using IPolyDimensionFilterList = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyDimensionFilterList;
	using PolyHierarchicalFilteringOption = dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption;
	using MokuDimensionFilterList = dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuDimensionFilterList;
	using MokuFilterComposite = dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterComposite;
	using MokuFilterFactory = dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterFactory;
	using MokuFilterOperator = dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator;
	using MokuHierarchyProperties = dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IMokuPresentable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable;
	using MokuPresentationType = dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType;
	using MokuSingleMember = dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember;
	using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IMokuMemberAccessor = dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuMemberAccessor;
	using IMokuAttribute = dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute;
	using IMokuDimension = dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension;
	using IMokuDimensionNotBlended = dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionNotBlended;
	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using IMokuHierarchy = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;
	using IMokuPresentation = dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation;
	using IMokuDimensionMember = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember;
	using MokuAccessMode = dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode;
	using Integer = java.lang.Integer;

/// <summary>
/// This class is for building a request for all members of a dimension. It is used in several classes.
/// </summary>
public class MokuMemberRequestBuilder : java.lang.Object
{
	/// <summary>
	/// Replaced as a whole by each setFilter call; when null, build uses the selection instead.
	/// </summary>
	private IPolyDimensionFilterList dynamicFilters = null; // not 'final'!
	private readonly java.util.List fixedFilters;
	private IProviderComponent selection = null;
	private Integer memberLimit = null;
	private MokuAccessMode accessMode = null;
	private readonly IMokuDimension dimension;
	private IMokuAttribute attribute = null;
	/// <summary>
	/// Stays the empty list unless the dimension has a value-help variable.
	/// </summary>
	private java.util.List variables = java.util.Collections.emptyList();
	private MokuHierarchyProperties hierarchyProperties = null;
	private string variableOfValueHelp = null;

	/// <summary>
	/// Creates a {@code MokuMemberRequestBuilder} for all members of a specific dimension.
	/// </summary>
	/// <param name="dimension">
	///            the dimension for which all members will be requested. </param>
	/// <returns> a {@code MokuMemberRequestBuilder} with the specified dimension set as its
	///         {@code dimension}. </returns>
	public static MokuMemberRequestBuilder newBuilderForDimension(IMokuDimension dimension)
	{
		MokuMemberRequestBuilder memberRequestBuilder = new MokuMemberRequestBuilder(dimension);
		memberRequestBuilder.setAccessMode(dimension.getMokuMemberAccessMode());
		memberRequestBuilder.setVariables();

		return memberRequestBuilder;
	}

	/// <summary>
	/// Fixed filters are taken from the query view once, when the builder is created.
	/// </summary>
	private MokuMemberRequestBuilder(IMokuDimension dimension)
	{
		this.dimension = dimension;
		IMokuQueryView queryView = dimension.getQueryView();

		fixedFilters = MokuFilterComposite.getInstance(queryView).getFixedFiltersList();
	}

	/// <summary>
	/// Sets the filter </summary>
	/// <param name="members">
	///            the members that the filter should be set to </param>
	/// <returns> the Member request builder with the filter value set to the passed member
	///         value </returns>
	public virtual MokuMemberRequestBuilder setFilter(params IMokuDimensionMember[] members)
	{
		java.util.List filters = new java.util.ArrayList();

		// Every member becomes its own single-member filter; passing no members yields an empty
		// filter list, not null.
		foreach (IMokuDimensionMember member in members)
		{
			MokuSingleMember selection = new MokuSingleMember((IMokuDrillable) dimension);
			selection.set(member);
			filters.add(selection.newFilter());
		}

		// Replaces any filter set earlier; the filters do not combine.
		this.dynamicFilters = new MokuDimensionFilterList(dimension, filters, null);

		return this;
	}

	public virtual MokuMemberCollection submit()
	{
		MokuMemberRequest request = this.build();

		// A request that cannot be cached always goes to the query view and leaves the cache
		// untouched.
		if (!request.isCacheable())
		{// 'request' has to be cacheable
			return submitWithoutCache(request);
		}

		// 1. Try to get Member from cache:
		MokuMemberCollection cachedCollection = getMemberAccessor().getCachedCollection();

		// The cache holds only one collection, so it is reused only for an equal request; any
		// other request overwrites it.
		if (cachedCollection != null && request.Equals(cachedCollection.getRequest()))
		{
			return cachedCollection;
		}

		// 2. Get members via ipcore, if not yet available in cache or stored members are not fresh enough
		MokuMemberCollection membersCollection = submitWithoutCache(request);

		// 3. Update Cache
		getMemberAccessor().setCachedCollection(membersCollection);

		return membersCollection;
	}

	/// <summary>
	/// Sets the hierarchy properties.
	/// </summary>
	/// <param name="hierarchyProperties">
	///            the hierarchy properties to set </param>
	/// <returns> the member request builder with the respective hierarchy properties set </returns>
	public virtual MokuMemberRequestBuilder setHierarchyProperties(MokuHierarchyProperties hierarchyProperties)
	{
		this.hierarchyProperties = hierarchyProperties;

		return this;
	}

	/// <summary>
	/// Creates a request builder for all members of a specific hierarchy. The initial drill level
	/// of the hierarchy is selected.
	/// </summary>
	/// <param name="dimension">
	///            the dimension </param>
	/// <param name="hierarchy">
	///            the dimension's hierarchy for which all members will be requested </param>
	/// <returns> returns a {@code MokuMemberRequestBuilder} for all members of the specified
	///         hierarchy. </returns>
	public static MokuMemberRequestBuilder newBuilderForHierarchy(IMokuDimension dimension, IMokuHierarchy hierarchy)
	{
		return MokuMemberRequestBuilder.newBuilderForHierarchy(dimension, hierarchy, hierarchy.getInitialDrillLevel());
	}

	/// <summary>
	/// Create member request with filter for the specified presentation
	/// </summary>
	/// <param name="value">
	///            the filter value </param>
	/// <param name="presentation">
	///            the presentation type used to apply the filter </param>
	/// <param name="hierarchyFilteringOption">
	///            the {@code PolyHierarchicalFilteringOption} to use </param>
	/// <param name="hierarchy">
	///            the hierarchy of {@code dimension} to request (might be {@code null}) </param>
	/// <returns> a new member request with the filter set </returns>
	public virtual MokuMemberRequestBuilder setFilter(object value, MokuPresentationType presentation, PolyHierarchicalFilteringOption hierarchyFilteringOption, IMokuHierarchy hierarchy)
	{
		// A hierarchy, when given, provides the presentation; otherwise the dimension's
		// presentable is used.
		IMokuPresentable column = (IMokuPresentable) ((hierarchy != null) ? (object) hierarchy : dimension.getPresentable());

		IMokuPresentation filterPresentation = column.getMokuPresentation(presentation);

		this.dynamicFilters = new MokuDimensionFilterList(dimension, java.util.Arrays.asList(new object[] { MokuFilterFactory.INSTANCE.newFilterWithPresentation(MokuFilterOperator.EQUAL, value, null, null, null, false, filterPresentation, hierarchyFilteringOption, hierarchy) }), hierarchy);

		return this;
	}

	public virtual MokuMemberRequestBuilder setAttribute(IMokuAttribute attribute)
	{
		this.attribute = attribute;

		return this;
	}

	/// <summary>
	/// See <seealso cref="setFilter(object, MokuPresentationType, PolyHierarchicalFilteringOption, IMokuHierarchy)"/>.
	/// This method takes a <seealso cref="Presentation"/>.
	/// </summary>
	public virtual MokuMemberRequestBuilder setFilter(object value, Presentation presentation)
	{
		// Uses the matched-node option and the dimension's active hierarchy, if there is one.
		return setFilter(value, MokuPresentationType.of(presentation), PolyHierarchicalFilteringOption.MATCHED_NODE, dimension.getHierarchyIfActive());
	}

	public virtual MokuMemberRequestBuilder setAccessMode(MokuAccessMode readMode)
	{
		this.accessMode = readMode;

		return this;
	}

	/// <summary>
	/// Set the variables </summary>
	/// <returns> the Member request builder with variables set as its {@code variables} </returns>
	public virtual MokuMemberRequestBuilder setVariables()
	{
		string variableName = dimension.getQueryView().getVariableManager().getVariableOfValueHelp(dimension);

		// Without a value-help variable, the variables stay as they were.
		if (variableName != null)
		{
			variableOfValueHelp = variableName;
			variables = dimension.getQueryView().getVariableManager().getRelatedVariablesCopy(variableName);
		}

		return this;
	}

	/// <summary>
	/// Creates a request builder for all members of a specific hierarchy at a specific drill
	/// level.
	/// </summary>
	/// <param name="dimension">
	///            the dimension </param>
	/// <param name="hierarchy">
	///            the hierarchy of dimension for which all members will be requested </param>
	/// <param name="drillLevel">
	///            the drill level for which all members will be requested </param>
	/// <returns> returns a {@code MokuMemberRequestBuilder} for all members of the specified
	///         hierarchy at the specified drill level. </returns>
	private static MokuMemberRequestBuilder newBuilderForHierarchy(IMokuDimension dimension, IMokuHierarchy hierarchy, int drillLevel)
	{
		// The builder is based on the hierarchy's drillable, not on the dimension passed in.
		MokuMemberRequestBuilder memberRequestBuilder = new MokuMemberRequestBuilder((IMokuDimension) hierarchy.getDrillable());
		memberRequestBuilder.setAccessMode(hierarchy.getMokuMemberAccessMode());
		memberRequestBuilder.setVariables();

		memberRequestBuilder.setHierarchyProperties(new MokuHierarchyProperties(hierarchy,drillLevel));

		return memberRequestBuilder;
	}

	/// <summary>
	/// Builds the request </summary>
	/// <returns> the {@code MokuMemberRequest} for the values set in this builder </returns>
	public virtual MokuMemberRequest build()
	{
		// Dynamic filters, once set, take the place of the selection in the request.
		if (this.dynamicFilters is null)
		{
			return MokuMemberRequest.newInstance(dimension, accessMode, selection, fixedFilters, attribute, hierarchyProperties, memberLimit, variables, variableOfValueHelp);
		}
		return MokuMemberRequest.newInstance(dimension, accessMode, java.util.Arrays.asList(new object[] { this.dynamicFilters }), fixedFilters, attribute, hierarchyProperties, memberLimit, variables, variableOfValueHelp);
	}

	private MokuMemberCollection submitWithoutCache(MokuMemberRequest request)
	{
		return this.dimension.getQueryView().getMemberCollection(request);
	}

	private IMokuMemberAccessor getMemberAccessor()
	{
		// Hierarchy requests keep their cache on the hierarchy and all others on the dimension, so
		// the two never share an entry.
		object objectContainingCachedMembers = (hierarchyProperties is null) ? (object) dimension : hierarchyProperties.getHierarchy();
		return (IMokuMemberAccessor) objectContainingCachedMembers;
	}

	/// <summary>
	/// Creates a {@code MokuMemberRequestBuilder} for all members of a specific attribute.
	/// </summary>
	/// <param name="attribute">
	///            the attribute for which all members will be requested. </param>
	/// <returns> a {@code MokuMemberRequestBuilder} with the specified attribute set as its
	///         {@code attribute}. </returns>
	public static MokuMemberRequestBuilder newBuilderForAttribute(IMokuAttribute attribute)
	{
		IMokuDimensionNotBlended dimension = attribute.getDimension();

		IMokuHierarchy hierarchy = dimension.getHierarchyIfActive();
		// An inactive hierarchy is treated as absent, so the dimension's request is used.
		MokuMemberRequestBuilder memberRequestBuilder = (hierarchy is null || !hierarchy.isActive()) ? dimension.newRequest() : hierarchy.newRequest();

		// Attribute members are always read from master data, whatever access mode the dimension
		// has.
		memberRequestBuilder.setAccessMode(MokuAccessMode.MASTER_DATA);
		memberRequestBuilder.setVariables();
		memberRequestBuilder.setAttribute(attribute);

		return memberRequestBuilder;
	}

	public virtual IMokuDimension getDimension()
	{
		return dimension;
	}

	public virtual MokuMemberRequestBuilder setMemberLimit(Integer memberLimit)
	{
		// Zero, negative or null limits are all stored as null, meaning no limit; for example, 0
		// and -5 both remove the limit.
		this.memberLimit = (memberLimit is null || memberLimit.intValue() <= 0) ? null : memberLimit;

		return this;
	}

	public virtual MokuMemberRequestBuilder setSelection(IProviderComponent selection)
	{
		this.selection = selection;

		return this;
	}
}

}
