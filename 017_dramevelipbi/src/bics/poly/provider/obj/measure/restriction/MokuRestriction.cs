/*
 * Models a restriction measure, a structure member that wraps another measure (the restricted
 * member) together with its own selection over the query view's drill-down info objects.
 * newInstance picks the node variant when the measure structure has a hierarchy. Callers set the
 * restricted and previous members after construction; until a restricted member is set, the value
 * type is null and the unit falls back to the default. newDrillableFilters combines the selection
 * with the restricted measure into filter lists.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.obj.measure.restriction;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.poly.provider.qv;
using System.ComponentModel;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.restriction
{
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.measure.restriction.IMokuRestriction"
	})]
	public partial class MokuRestriction : AbstractMokuMeasureRuntime, IMokuRestriction, IProviderQvRestriction, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase, IProviderQvCharacteristicMemberBase, IMokuMeasureRuntime, IMokuMeasure, IProviderQvStructureMember, IProviderStructureMember, IMokuFilterableMember, IMokuMember, IMokuMemberRs, IPolyMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IMokuDrillableMember, IPolyDrillableMember, IPolyMeasure, IPolyIdentifiable, IPolyValueContainer, IPolyMeasureRuntime, IPolyRestrictionRuntime
	{
		private const string RESTRICTION_PREFIX = "RESTRICTION:";

		// Types that getSupportedMembers keeps; RESTRICTION is included, so other restrictions
		// pass, and the static constructor fills the list once.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/MemberType;>;")]
		private static readonly List SUPPORTED_MEMBER_TYPES;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuSelection selection;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MokuDataCellForRestriction dataCell;

		// Null until setRestrictedMember receives a measure, and reset to null when it receives
		// null.
		private IMokuMeasure measure;

		// Written only by setPreviousMember and read only by getPreviousMember.
		private IMokuMeasure previousMember;

		[LineNumberTable(new byte[] { 159, 187, 105, 114, 118, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MokuRestriction(IMokuQueryView qv) : base(qv)
		{
			this.selection = new MokuSelection(qv.getSessionAnchor(), false);
			// Seeds the cartesian product with the query view's drill-down info objects;
			// newDrillableFilters later copies these components.
			this.selection.getCartesianProduct().initializeComponents(qv.getInfoObjectsForDrillDown());
			// The data cell gets a reference to this restriction before the constructor returns,
			// while measure and previousMember are still null.
			this.dataCell = new MokuDataCellForRestriction(this);
		}

		public virtual IProviderSelection getSelection()
		{
			return this.selection;
		}

		public virtual MokuDataCellForRestriction getDataCell()
		{
			return this.dataCell;
		}

		public virtual IMokuMeasure getPreviousMember()
		{
			return this.previousMember;
		}

		public virtual IMokuMeasure getRestrictedMember()
		{
			return this.measure;
		}

		[LineNumberTable(new byte[] { 159, 174, 255, 22, 70 })]
		static MokuRestriction()
		{
			SUPPORTED_MEMBER_TYPES = new ArrayList((Collection)Arrays.asList(new MemberType[]
			{
				MemberType.MEMBER,
				MemberType.HIERARCHY_NODE,
				MemberType.FORMULA,
				MemberType.RESTRICTION
			}));
		}

		[LineNumberTable(new byte[] { 2, 112, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMokuRestriction newInstance(IMokuQueryView qv)
		{
			// A measure structure with a hierarchy yields a MokuRestrictionNode, with
			// MokuRestrictionNode.dbw() called just before it is built; otherwise the plain class
			// is used.
			if (qv.getMeasureStructure().getHierarchy() != null)
			{
				MokuRestrictionNode.dbw();
				return new MokuRestrictionNode(qv);
			}
			return new MokuRestriction(qv);
		}

		[LineNumberTable(65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyMeasure getRestrictedMeasure()
		{
			// For a wrapped restriction this is that restriction itself, since getPolyMeasure
			// returns this.
			return (this.measure != null) ? this.measure.getPolyMeasure() : null;
		}

		[LineNumberTable(new byte[] { 20, 102, 103, 112, 108, 101, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRestrictedMember(IProviderQvCharacteristicMember member)
		{
			// Null clears the member, and any IMokuMeasure is accepted without checking it against
			// SUPPORTED_MEMBER_TYPES. Anything else throws IllegalArgumentException and keeps the
			// current member.
			if (member == null)
			{
				this.measure = null;
				return;
			}
			if (member is IMokuMeasure)
			{
				this.measure = (IMokuMeasure)member;
				return;
			}
			throw new IllegalArgumentException();
		}

		[LineNumberTable(new byte[] { 31, 113, 151, 120, 117, 8, 232, 69, 103 })]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getSupportedMembers()
		{
			// Builds a new list on every call, sized to the structure's member count, keeping
			// structure order. For example, members typed MEMBER, FORMULA and RESTRICTION all
			// pass, while a member of any other type is dropped. The list is locked before it is
			// returned.
			List members = this.getQueryView().getMeasureStructure().getMembers();
			IModifiableListBase iModifiableList = ModifiableList.createModifiableList(this.getQueryView().getSessionAnchor(), members.size());
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IMokuMeasure iMokuMeasure = (IMokuMeasure)iterator.next();
				if (SUPPORTED_MEMBER_TYPES.contains(iMokuMeasure.getType()))
				{
					((IModifiableList)iModifiableList).add(iMokuMeasure);
				}
			}
			iModifiableList.setLocked(true);
			return iModifiableList;
		}

		[LineNumberTable(new byte[] { 50, 150, 108, 108, 136 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDrillableFilterList;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List newDrillableFilters()
		{
			// Copying the components leaves the selection itself unchanged. The restricted measure
			// is appended as one more component over this restriction's info object, so two
			// drill-down components give a list of three.
			List cartesianProductForDrillDown = new ArrayList((Collection)this.getSelection().getCartesianProduct().getComponents());
			MokuSingleMember mokuSingleMember = new MokuSingleMember((IMokuDrillable)this.getPolyInfoObject());
			mokuSingleMember.set(this.measure);
			cartesianProductForDrillDown.add(mokuSingleMember);
			return MokuDrillableFilterList.getInstance(cartesianProductForDrillDown, PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS);
		}

		[LineNumberTable(new byte[] { 66, 108 })]
		public virtual void setPreviousMember(IProviderInfoObjectMember previousMember)
		{
			// Has no type check, unlike setRestrictedMember: null is stored, and an argument that
			// is not an IMokuMeasure fails the cast.
			this.previousMember = (IMokuMeasure)previousMember;
		}

		[LineNumberTable(new byte[] { 71, 127, 1, 130, 112, 147 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isValid()
		{
			// The restricted member must still be in the structure's member list; a null measure
			// fails here unless that list holds null. A runtime measure, such as another
			// restriction, then answers with its own isValid, so chains are checked recursively.
			if (!this.getQueryView().getMeasureStructure().getMembers().contains(this.measure))
			{
				return false;
			}
			if (this.measure is IMokuMeasureRuntime)
			{
				return ((IMokuMeasureRuntime)this.measure).isValid();
			}
			return this.measure != null;
		}

		[LineNumberTable(132)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override PolyValueType getPolyValueType()
		{
			return (this.measure != null) ? this.measure.getPolyValueType() : null;
		}

		public override IPolyMeasure getPolyMeasure()
		{
			return this;
		}

		[LineNumberTable(147)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMokuUnitDefinition getUnitDefinition()
		{
			// Without a restricted member, falls back to MokuUnitDefinitionDefault's shared
			// instance.
			return (IMokuUnitDefinition)((this.measure != null) ? this.measure.getUnitDefinition() : MokuUnitDefinitionDefault.getInstance());
		}

		[LineNumberTable(152)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object getStoredObject()
		{
			// The stored object is this restriction's id, not the wrapped measure.
			return this.getId();
		}

		[LineNumberTable(157)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberType getType()
		{
			// This type is in SUPPORTED_MEMBER_TYPES, which is why restrictions appear in each
			// other's getSupportedMembers.
			return MemberType.RESTRICTION;
		}

		[LineNumberTable(162)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.REGULAR_KEY;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(167)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.getName();
		}

		protected internal override string getDefaultPrefix()
		{
			return MokuRestriction.RESTRICTION_PREFIX;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getDataCell", "()Ldramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMokuDataCell __n0d71e9d7e5d4f9cd50745a16()
		{
			// Gives the IMokuDataCell-typed slot the same object that getDataCell returns.
			return this.getDataCell();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getPreviousMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObjectMember __n2c651851aa3274270874c40c()
		{
			return this.getPreviousMember();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getRestrictedMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderQvCharacteristicMember __n510fcde15a1b6dc8140ae213()
		{
			return this.getRestrictedMember();
		}

		// These explicit interface members route each interface method to the typed public
		// accessor above, so every path returns the same field value.
		IProviderQvCharacteristicMember IProviderQvRestriction.getRestrictedMember()
		{
			return this.__n510fcde15a1b6dc8140ae213();
		}

		IProviderInfoObjectMember IProviderQvRestriction.getPreviousMember()
		{
			return this.__n2c651851aa3274270874c40c();
		}

		IMokuDataCell IMokuMeasure.getDataCell()
		{
			return this.__n0d71e9d7e5d4f9cd50745a16();
		}

		// All four getPolyInfoObject slots return the result of the one inherited accessor, seen
		// through each interface's return type.
		IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return this.__nbd289438a8db7efa1be1cec8();
		}

		IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return this.__nbd289438a8db7efa1be1cec8();
		}

		IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return this.__nbd289438a8db7efa1be1cec8();
		}

		IPolyMeasureStructure IPolyMeasure.getPolyInfoObject()
		{
			return this.__nbd289438a8db7efa1be1cec8();
		}

		// The body is empty, but calling it makes the runtime run the static constructor first if
		// it has not run yet, which fills SUPPORTED_MEMBER_TYPES.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void dbv()
		{
		}
	}
}
