/*
 * Represents a concrete dimension that belongs to a single query view, is not blended, and can be
 * used as a hierarchy node type. All construction data goes unchanged to
 * AbstractMokuDimensionWithHierarchy. This class adds the query identity, taken from the owning
 * query view's info provider, and declares that there are no secondary queries. Most of its
 * members are explicit implementations of poly-layer and provider-layer interfaces. They route
 * each interface-typed call to the matching inherited method, so the same members, attributes and
 * hierarchy are returned whichever interface a caller uses.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.text;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	/// <summary>
	/// The Implements attribute lists the not-blended dimension interface and the query-view
	/// node-type interface as the contracts this class adds.
	/// </summary>
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionNotBlended",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType"
	})]
	public class MokuDimension : AbstractMokuDimensionWithHierarchy, IMokuDimensionNotBlended, IMokuDimension, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable, dramevel.ip.bi.bics.poly.api.id.IPolyMergeableObject, IMokuMemberAccessor, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, IProviderMdAttributeContainer, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, IMokuInfoObject, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, IProviderPresentationSupport, IProviderMdPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectSemanticalTypeSupport, IMokuSpecialKeyMembersAccessor, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor, IMokuInfoObjectNotBlended, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType
	{
		// Every argument is passed through to the base class unchanged. The constructor itself
		// adds no validation or state.
		public MokuDimension(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv, string id, string text, dramevel.ip.bi.bics.poly.provider.type.MokuValueType valueType, dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentation, java.util.List attributes, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, java.util.List hierarchies, java.util.List hierarchiesPresentations, bool isHierarchyMandatory, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, java.util.List capabilities, java.util.List visibleAggregations, bool isConditionalAggregationVisibility, dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager)
			: base(qv, id, text, valueType, semanticType, presentations, resultSetPresentations, defaultTextPresentation, attributes, defaultHierarchy, hierarchies, hierarchiesPresentations, isHierarchyMandatory, defaultAxis, capabilities, visibleAggregations, isConditionalAggregationVisibility, accessModeManager)
		{
		}

		[LineNumberTable(28), MethodImpl(MethodImplOptions.NoInlining)]
		public override IPolyQueryId getQueryId()
		{
			// Both casts assume the query view is a MokuQueryView. The query id is that view's
			// info provider, so the dimension's identity follows its owning view.
			return ((MokuQueryView)((AbstractMokuInfoObject)this).getQueryView()).getInfoProvider();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;"), LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
		public override List getSecondaryQueryIds()
		{
			// An immutable empty list, meaning the dimension is tied to one query only.
			return Collections.emptyList();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
		{
			// Narrows the inherited query view to the concrete MokuQueryView type. The cast throws
			// if the base holds a different view type.
			return (MokuQueryView)base.getQueryView();
		}

		// The poly-layer attribute lookup is served by the same getAttribute used for the provider
		// layer.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension.getAttribute(string name)
		{
			return getAttribute(name);
		}

		// The provider result-set sorting is taken from the inherited __n9030530e0e9c40149e25642e.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting()
		{
			return __n9030530e0e9c40149e25642e();
		}

		// Provider-side member lookup by key uses the same getMember as the IMokuInfoObject path
		// below, so both layers see the same member for a key.
		[HideFromJava]
		IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string key)
		{
			return getMember(key);
		}

		// Selection component lists come from the inherited __n483697d0bc6e995ff2bb84d9.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
		{
			return __n483697d0bc6e995ff2bb84d9();
		}

		// Presentation literal members come from the inherited __nfd8df682f42d3816ab092b51.
		[HideFromJava]
		IProviderLiteralMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return __nfd8df682f42d3816ab092b51();
		}

		// Provider-side attribute lookup forwards to the same getAttribute.
		[HideFromJava]
		IProviderAttribute dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer.getAttribute(string name)
		{
			return getAttribute(name);
		}

		// Cached member lookup passes both the key and the presentation to the inherited
		// __n6354441e874d2fee7a56a6f7.
		[HideFromJava]
		IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string key, Presentation presentation)
		{
			return __n6354441e874d2fee7a56a6f7(key, presentation);
		}

		// The Moku-typed view of getMember.
		[HideFromJava]
		IMokuMember IMokuInfoObject.getMember(string key)
		{
			return getMember(key);
		}

		// The null, empty and special-key accessors here and in the provider section below all
		// forward to the same inherited methods, differing only in the declared return type.
		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}

		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}

		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getSpecialKeyMember(string key)
		{
			return getSpecialKeyMember(key);
		}

		// The provider-typed copies of the special-key accessors.
		[HideFromJava]
		IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}

		[HideFromJava]
		IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}

		[HideFromJava]
		IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getSpecialKeyMember(string key)
		{
			return getSpecialKeyMember(key);
		}

		// When used as a provider node type, the dimension exposes the same hierarchy returned by
		// getHierarchy.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
		{
			return getHierarchy();
		}
	}
}
