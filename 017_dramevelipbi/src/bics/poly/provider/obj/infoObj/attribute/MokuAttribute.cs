/*
 * Represents one attribute of a dimension in a query view, keeping its id, optional display text,
 * a required value type and an optional semantic type. Member lists come from a request built by
 * MokuMemberRequestBuilder, submitted, and read back through getAttributeMembers for this
 * attribute. Single members are looked up first in the query view's member cache and only then in
 * the full member list. Selection and filtering calls are refused with
 * UnsupportedOperationException. Each interface-specific method routes through a hidden forwarder
 * to a public method, so every interface resolves to the same logic.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.value.special;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute
{
	/// <summary>
	/// Two attributes are equal and hash alike when their ids match, whatever their text, types or
	/// query view.
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute"})]
	[Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/AbstractMokuInfoObject<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;")]
	public class MokuAttribute : AbstractMokuInfoObject, IMokuAttribute, IMokuInfoObject, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability, IProviderInfoObjectAdvancedLiteralSupport, IProviderMemberAccessCacheSupport, IProviderInfoObject, IProviderMdInfoObject, IObject, ISessionBoundObject, IEventListener, IPolyInfoObject, IPolyValueContainer, IPolyIdentifiable, IMokuPresentable, IProviderQvAttribute, IProviderAttribute, IProviderMdAttribute, IProviderQvInfoObject, IProviderInfoObjectSemanticalTypeSupport, IMokuSpecialKeyMembersAccessor, IProviderSpecialKeyMembersAccessor, IPolyAttribute, IProviderQvPresentationSupport, IProviderPresentationSupport, IProviderMdPresentationSupport
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string id;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuQueryView qv;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuValueType valueType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuSemanticType semanticType;

		// Position in the dimension's attribute list; -1 until getIndex computes it.
		private int index;

		// Only valueType is checked; a null valueType throws before any field is assigned. A null
		// text or semanticType is allowed, and getText and getSemanticalType handle it.
		[LineNumberTable(new byte[]
		{
			159, 188, 239, 61, 199, 103, 139, 103, 103, 103,
			104, 104
		})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;Lcom/sap/ip/bi/bics/poly/provider/type/MokuSemanticType;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/MokuPresentation;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/MokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)V")]
		public MokuAttribute(MokuQueryView qv, string id, string text, MokuValueType valueType, MokuSemanticType semanticType, List presentations, List resultSetPresentations, MokuPresentationType defaultTextPresentation) : base(qv, presentations, resultSetPresentations, defaultTextPresentation)
		{
			index = -1;
			// valueType must not be null because getPolyValueType and getMemberValueType call it
			// without a check.
			if (valueType == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}
			this.id = id;
			this.text = text;
			this.qv = qv;
			this.valueType = valueType;
			this.semanticType = semanticType;
		}

		// Returns null when no semantic type was given; otherwise the semantic type supplies its
		// own value.
		[LineNumberTable(78)]
		public virtual SemanticValueType getSemanticalType() => semanticType?.getBicsType();

		// Resolves to the public getDimension, so the dimension is looked up in the query view on
		// every call.
		[HideFromJava]
		IMokuDimensionNotBlended IMokuAttribute.getDimension()
		{
			return __nd3e4554087ca17c9352215b6();
		}

		// The query view is reached through getQueryView, not the qv field. The lookup is keyed by
		// dimension, attribute, value and presentation. A null result means nothing is cached;
		// getNullMember and getDirectMember rely on that.
		[LineNumberTable(155)]
		public virtual IMokuAttributeMember getCachedMember(string value, Presentation presentation) => (IMokuAttributeMember)((MokuQueryView)getQueryView()).findCachedMember(getDimension(), this, value, presentation);

		[LineNumberTable(140)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public override List getMembers()
		{
			// Every call builds and submits a new request. The result is not kept here, so
			// repeated calls repeat the request.
			return newRequest().submit().getAttributeMembers(this);
		}

		[LineNumberTable(58)]
		private MokuMemberRequestBuilder newRequest() => MokuMemberRequestBuilder.newBuilderForAttribute(this);

		// Not cached: each call asks the stored query view to map this attribute to its dimension.
		[LineNumberTable(111)]
		public virtual MokuDimension getDimension() => qv.getDimension(this);

		// The list is empty, so supports returns false for every capability.
		[LineNumberTable(193)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		public override List getSupportedCapabilities() => Collections.emptyList();

		[HideFromJava]
		IProviderInfoObjectMember IProviderMemberAccessSupport.getMember(string name)
		{
			return __n839df2e714f61d88f0e438f7(name);
		}

		[LineNumberTable(new byte[]
		{
			110, 102, 114
		})]
		public virtual IMokuAttributeMember getNullMember()
		{
			// The null member is identified by its key in KEY presentation, the same way the cache
			// stores it.
			MokuMemberValueNullKey mokuMemberValueNullKey = new MokuMemberValueNullKey();
			IMokuAttributeMember mokuAttributeMember = getCachedMember(mokuMemberValueNullKey.getKey(), Presentation.KEY);
			// If nothing is cached, a new member is built from a new null key. It is not put in
			// the cache here, so each uncached call returns a different instance.
			object value = ((mokuAttributeMember == null) ? new MokuAttributeMember(this, new MokuMemberValueNullKey()) : mokuAttributeMember);
			return (IMokuAttributeMember)(value as IMokuAttributeMember);
		}

		// Both special-key interfaces return the same null member as the public method.
		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}

		[HideFromJava]
		IProviderInfoObjectMember IProviderSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}

		[HideFromJava]
		IProviderLiteralMember IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return __nfd8df682f42d3816ab092b51();
		}

		// Attributes offer no presentation literal member; callers of either interface get null.
		public virtual IMokuLiteralMember createPresentationLiteralMember()
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
			117, 102
		})]
		public virtual IMokuAttributeMember getEmptyMember()
		{
			// Unlike getNullMember, this only checks the cache and returns null when no empty
			// member is cached.
			MokuMemberValueEmptyKey mokuMemberValueEmptyKey = new MokuMemberValueEmptyKey();
			return getCachedMember(mokuMemberValueEmptyKey.getKey(), Presentation.KEY);
		}

		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}

		[HideFromJava]
		IProviderInfoObjectMember IProviderSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}

		[HideFromJava]
		IProviderInfoObjectMember IProviderSpecialKeyMembersAccessor.getSpecialKeyMember(string name)
		{
			return getSpecialKeyMember(name);
		}

		// The shared base helper does the lookup with this attribute. Its result is cast to an
		// attribute member.
		[LineNumberTable(173)]
		public virtual IMokuAttributeMember getSpecialKeyMember(string name)
		{
			return (IMokuAttributeMember)AbstractMokuInfoObject.getSpecialKeyMember(this, name);
		}

		// A cache hit by KEY returns at once. Otherwise the whole member list is fetched with a
		// new request and scanned. The first member whose name equals the given name exactly, case
		// included, is returned; if none matches the result is null.
		[LineNumberTable(new byte[]
		{
			76, 109, 102, 130, 125, 113, 2, 232, 69
		})]
		public virtual IMokuAttributeMember getDirectMember(string name, IMokuHierarchy hierarchy)
		{
			IMokuAttributeMember cachedMember = getCachedMember(name, Presentation.KEY);
			if (cachedMember != null)
			{
				return cachedMember;
			}
			Iterator iterator = getMembers().iterator();
			while (iterator.hasNext())
			{
				IMokuAttributeMember mokuAttributeMember = (IMokuAttributeMember)iterator.next();
				// Names are compared with string equality, not with the key of the member value.
				if (String.instancehelper_equals(mokuAttributeMember.getName(), name))
				{
					return mokuAttributeMember;
				}
			}
			return null;
		}

		// getId and getName both return the same id passed to the constructor.
		public override string getId() => id;

		[LineNumberTable(68)]
		public override PolyValueType getPolyValueType() => valueType.getPolyValueType();

		[LineNumberTable(73)]
		public override ValueType getMemberValueType() => valueType.getBicsValueType();

		// The text is chosen in order: explicit text, then the id when there is no semantic type,
		// then the semantic type's text localized by the application's localization service. For
		// example, with text null and semanticType null, an attribute with id "A1" returns "A1".
		[LineNumberTable(new byte[]
		{
			33, 107, 103, 107, 135
		})]
		public override string getText()
		{
			if (text != null)
			{
				return text;
			}
			if (semanticType == null)
			{
				return id;
			}
			// This branch runs only when semanticType is not null, so getSemanticalType does not
			// return null here unless getBicsType does.
			return getSemanticalType().getText(((MokuQueryView)getQueryView()).getApplication().getLocalizationService());
		}

		// Computed once on first call from the position of this attribute in its dimension's
		// attribute list. Later changes to that list are not reflected.
		[LineNumberTable(new byte[]
		{
			48, 108, 157
		})]
		public virtual int getIndex()
		{
			if (index == -1)
			{
				// indexOf uses equals, so the first attribute with the same id wins. If none is
				// found it gives -1, and the value is recomputed on the next call.
				index = qv.getDimension(this).getAttributes().indexOf(this);
			}
			return index;
		}

		[HideFromJava]
		IMokuMember IMokuSpecialKeyMembersAccessor.getSpecialKeyMember(string name)
		{
			return getSpecialKeyMember(name);
		}

		public override string getName() => id;

		// Attributes report no segment characteristics; both accessors return null rather than an
		// empty list.
		[Signature("()Ljava/util/List<*>;")]
		public virtual List getSegmentCharacteristics()
		{
			return null;
		}

		[Signature("()Ljava/util/List<*>;")]
		public virtual List getSegmentMdCharacteristics()
		{
			return null;
		}

		[LineNumberTable(145)]
		[Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;>;")]
		public override List getMembers(int maxMembers)
		{
			// Same request as getMembers(), with the limit boxed as an Integer and passed to the
			// builder before submission.
			return newRequest().setMemberLimit(Integer.valueOf(maxMembers)).submit().getAttributeMembers(this);
		}

		[LineNumberTable(150)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public override List getMembers(IProviderComponent selection, int maxMembers)
		{
			// Selection-based member reads with a limit are refused outright.
			throw Throwable.__unmap(new UnsupportedOperationException("Cannot get attribute members with a selection in this provider"));
		}

		[LineNumberTable(178)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;>;")]
		public override List getMembers(IProviderComponent selection)
		{
			// The selection is ignored, so callers get the full, unfiltered member list.
			return getMembers();
		}

		[LineNumberTable(183)]
		public override IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
		{
			// No selection components can be created for attribute members.
			throw Throwable.__unmap(new UnsupportedOperationException("Filtering on attribute members is not supported in this provider"));
		}

		// The supported list is empty, so this always returns false.
		[LineNumberTable(188)]
		public override bool supports(CapabilityBase capability) => getSupportedCapabilities().contains(capability);

		// Sorting, selection capabilities and the default selector presentation are all reported
		// as absent (null).
		public override IProviderSorting getMemberAccessSorting()
		{
			return null;
		}

		public override IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return null;
		}

		public override Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			return null;
		}

		// Attribute members are reported as having no text.
		public override bool haveMembersText()
		{
			return false;
		}

		[LineNumberTable(219)]
		public virtual IProviderComponentList createSelectionComponentList()
		{
			// Refused in the same way as createSelectionComponent.
			throw Throwable.__unmap(new UnsupportedOperationException("Filtering on attribute members is not supported in this provider"));
		}

		// Hidden forwarder to createSelectionComponentList, so it throws too.
		public override IProviderComponentList __n483697d0bc6e995ff2bb84d9()
		{
			return createSelectionComponentList();
		}

		[LineNumberTable(new byte[]
		{
			160, 111, 98, 127, 3
		})]
		public override int hashCode()
		{
			// Only id contributes, which matches equals. For a null id the result is 31 * 1 + 0 =
			// 31. For a non-null id it is 31 plus the string's hash code.
			int hash = 1;
			hash = 31 * hash + ((id != null) ? id.GetHashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			160, 118, 103, 130, 102, 130, 113, 130, 103, 107,
			107, 130, 118, 130
		})]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// The runtime classes must be identical, so an instance of a subclass never equals a
			// plain MokuAttribute, even with the same id.
			if (base.getClass() != Object.instancehelper_getClass(obj))
			{
				return false;
			}
			MokuAttribute mokuAttribute = (MokuAttribute)obj;
			// Two null ids count as equal; a null id and a non-null id do not.
			if (id == null)
			{
				if (mokuAttribute.id != null)
				{
					return false;
				}
			}
			else if (!String.instancehelper_equals(id, mokuAttribute.id))
			{
				return false;
			}
			return true;
		}

		// Cache lookups through the cache-support interface end in the public getCachedMember,
		// through the forwarder below.
		[HideFromJava]
		IProviderInfoObjectMember IProviderMemberAccessCacheSupport.getCachedMember(string value, Presentation presentation)
		{
			return __n6354441e874d2fee7a56a6f7(value, presentation);
		}

		// These hidden forwarders take interface calls under interface return types and pass them
		// unchanged to the matching public methods. Each one adds no logic of its own.
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[NameSig("getNullMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		public virtual IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
		{
			return getNullMember();
		}

		[LineNumberTable(1)]
		[NameSig("getDimension", "()Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionNotBlended;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IMokuDimensionNotBlended __nd3e4554087ca17c9352215b6()
		{
			// Returns the MokuDimension from the query view as the more general not-blended
			// dimension type.
			return getDimension();
		}

		[LineNumberTable(1)]
		[NameSig("getCachedMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.dataaccess.base.constants.Presentation;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		public override IProviderInfoObjectMember __n6354441e874d2fee7a56a6f7(string s, Presentation p)
		{
			// Passes value and presentation straight through; null results mean no cached member.
			return getCachedMember(s, p);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;")]
		public override IProviderLiteralMember __nfd8df682f42d3816ab092b51()
		{
			// Always yields null, because createPresentationLiteralMember does.
			return createPresentationLiteralMember();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getEmptyMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		public virtual IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
		{
			// Returns null whenever no empty member is cached.
			return getEmptyMember();
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[NameSig("getSpecialKeyMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IProviderInfoObjectMember __n62bf89d24f2ef8dda3746405(string s)
		{
			// Goes through the same base helper as the public special-key lookup.
			return getSpecialKeyMember(s);
		}

		[LineNumberTable(1)]
		[NameSig("getDirectMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;)Ldramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IMokuMember __n598282c6fe49b8ef9926f803(string s, IMokuHierarchy imh)
		{
			// Both arguments go on to getDirectMember, which returns null when no member name
			// matches.
			return getDirectMember(s, imh);
		}
	}
}
