/*
 * Wraps a dimension member that starts as a literal built from a dimension and can later be
 * replaced by a real member. tryToUpgrade submits a member request filtered by the literal's name
 * and presentation, and it swaps in the matching member when one is found. Getters that need data
 * the literal may not hold go through tryToUpgrade: attributes, text outside a text presentation
 * and names in some presentations. The others delegate straight to whichever member is current.
 * The member and triedToUpgrade fields are shared across all methods, and setValue clears the flag
 * so that a changed value can be looked up again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.@base.application.@base;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember" })]
	public class MokuDimensionMemberLiteralUpgradeable : Object, IMokuDimensionMemberLiteral, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase, IPolyMember, IPolyDrillableMember, IPolyDimensionMember, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IMokuMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IMokuFilterableMember, IProviderAttributeContainerMember, IProviderQvCharacteristicLiteralMember, IProviderLiteralMember, IMokuLiteralMember, IMokuUpgradableMember
	{
		// Starts as a MokuDimensionMemberLiteral and may be replaced once by a member found in
		// tryToUpgrade; every delegating method reads whichever object is current.
		private IMokuDimensionMember member;

		// Set on the first lookup attempt so that a lookup that fails is not repeated on every
		// call; only setValue clears it.
		private bool triedToUpgrade;

		[LineNumberTable(new byte[] { 159, 176, 102, 138 })]
		public static IMokuDimensionMemberLiteral newInstance(IMokuDimension infoObject, IMokuHierarchy hierarchy)
		{
			// A non-null hierarchy gives the node variant; without one, a flat wrapper around a
			// new literal is returned.
			if (hierarchy != null)
			{
				return new MokuDimensionMemberNodeLiteralUpgradable(infoObject, hierarchy);
			}
			return new MokuDimensionMemberLiteralUpgradeable(infoObject);
		}

		[LineNumberTable(new byte[] { 159, 171, 104, 108 })]
		private MokuDimensionMemberLiteralUpgradeable(IMokuDimension infoObject)
			: base()
		{
			member = (IMokuDimensionMember)new MokuDimensionMemberLiteral(infoObject);
		}

		[LineNumberTable(177)]
		public virtual IMokuDimension getPolyInfoObject()
		{
			return member.getPolyInfoObject();
		}

		[LineNumberTable(new byte[] { 36, 112, 147 })]
		public virtual Presentation getPresentation()
		{
			// When the current member does not implement IMokuDimensionMemberLiteral, DISPLAY_KEY
			// is reported as the presentation.
			if (member is IMokuDimensionMemberLiteral)
			{
				return ((IMokuDimensionMemberLiteral)member).getPresentation();
			}
			return Presentation.DISPLAY_KEY;
		}

		[LineNumberTable(134)]
		public virtual IMokuPresentation getDefaultSelectionPresentation()
		{
			return member.getDefaultSelectionPresentation();
		}

		[LineNumberTable(109)]
		public virtual IMokuInfoObject getInfoObject()
		{
			return member.getInfoObject();
		}

		[LineNumberTable(new byte[]
		{
			159,
			184,
			123,
			103,
			108,
			120,
			103,
			127,
			9,
			102,
			167
		})]
		public virtual IMokuDimensionMember tryToUpgrade()
		{
			// A request is made only while member is still a literal and no attempt has been made;
			// otherwise the current member is returned without any lookup.
			if (member is IMokuLiteralMember && !triedToUpgrade)
			{
				// The flag is set before submitting, so later calls skip the lookup both when no
				// match is found and when the request throws.
				triedToUpgrade = true;
				MokuMemberRequestBuilder mokuMemberRequestBuilder = MokuMemberRequestBuilder.newBuilderForDimension(getPolyInfoObject());
				// The filter uses the literal's name in its current presentation; with
				// DISPLAY_KEY, for example, members are requested whose display key matches that
				// name.
				mokuMemberRequestBuilder.setFilter(member.getName(), getPresentation());
				MokuMemberCollection mokuMemberCollection = mokuMemberRequestBuilder.submit();
				// The returned members are searched again by the same name, matched using the type
				// of the default selection presentation, and the result is cast to
				// IMokuDimensionMember.
				IMokuDimensionMember mokuDimensionMember = (IMokuDimensionMember)mokuMemberCollection.findMember(mokuMemberCollection.getMembers(), member.getName(), getDefaultSelectionPresentation().getType());
				// With no match the literal stays in place, so callers get the literal back.
				if (mokuDimensionMember != null)
				{
					member = mokuDimensionMember;
				}
			}
			return member;
		}

		[LineNumberTable(154)]
		public virtual IMokuAttributeMember getAttributeMember(IProviderAttribute attribute)
		{
			// Attribute access always passes through tryToUpgrade, so the first such call may
			// submit a member request.
			return tryToUpgrade().getAttributeMember(attribute);
		}

		[LineNumberTable(57)]
		public virtual bool wasUpgraded()
		{
			bool result = default(bool);
			// This checks the type of the current member, not the flag: an attempt that found
			// nothing still reports false.
			if (!(member is IMokuLiteralMember))
			{
				result = true;
			}
			return result;
		}

		[LineNumberTable(new byte[] { 12, 127, 27, 142 })]
		public virtual string getName()
		{
			// Reads as (DISPLAY_KEY and the query view provides its own display key) or not a key
			// presentation. In either case the looked-up member's name is used; for example, a
			// text presentation always triggers the lookup. Otherwise the literal's stored name is
			// returned.
			if ((object)getPresentation() == Presentation.DISPLAY_KEY && getInfoObject().getQueryView().getStaticCapabilities()
				.providesOwnDisplayKey() || !getPresentation().isKeyPresentation())
			{
				return tryToUpgrade().getName();
			}
			return member.getName();
		}

		[LineNumberTable(new byte[] { 20, 112, 114, 135 })]
		public virtual void setValue(Presentation presentation, string value)
		{
			// Only a literal takes a new value; once member has been replaced this does nothing.
			// Clearing the flag lets the next upgrading getter search for the new value.
			if (member is IMokuDimensionMemberLiteral)
			{
				((IMokuDimensionMemberLiteral)member).setValue(presentation, value);
				triedToUpgrade = false;
			}
		}

		[LineNumberTable(new byte[] { 28, 112, 147 })]
		public virtual IMokuPresentable getPresentable()
		{
			// A literal supplies its own presentable; any other member falls back to the
			// presentable of its dimension.
			if (member is IMokuLiteralMember)
			{
				return ((IMokuLiteralMember)member).getPresentable();
			}
			return member.getPolyInfoObject().getPresentable();
		}

		[LineNumberTable(94)]
		public virtual string getValue(Presentation presentation)
		{
			// The current member is cast to IProviderPresentationMemberSupport, so whatever member
			// is held must implement that interface.
			return ((IProviderPresentationMemberSupport)member).getValue(presentation);
		}

		[LineNumberTable(99)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			return ((IProviderPresentationMemberSupport)member).getValue(presentation, presentationType);
		}

		[LineNumberTable(104)]
		public virtual MemberType getType()
		{
			return member.getType();
		}

		[LineNumberTable(114)]
		public virtual MemberKeyType getKeyType()
		{
			return member.getKeyType();
		}

		[LineNumberTable(119)]
		public virtual bool hasAlternativeName()
		{
			return member.hasAlternativeName();
		}

		[LineNumberTable(124)]
		public virtual object getStoredObject()
		{
			return member.getStoredObject();
		}

		[LineNumberTable(129)]
		public virtual int getInt()
		{
			return member.getInt();
		}

		[LineNumberTable(139)]
		public virtual string getAlternativeName()
		{
			return member.getAlternativeName();
		}

		[LineNumberTable(144)]
		public virtual IMokuHierarchy getHierarchy()
		{
			return member.getHierarchy();
		}

		[LineNumberTable(149)]
		public virtual double getDouble()
		{
			return member.getDouble();
		}

		[LineNumberTable(159)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public virtual List getAttributeMembers()
		{
			// Like getAttributeMember, this may trigger the one-time member request.
			return tryToUpgrade().getAttributeMembers();
		}

		[LineNumberTable(new byte[] { 114, 127, 11, 142 })]
		public virtual string getText()
		{
			// A literal in a text presentation already holds the text; every other case asks
			// tryToUpgrade, which returns the literal unchanged if no match is found.
			if (member is IMokuDimensionMemberLiteral && ((IMokuDimensionMemberLiteral)member).getPresentation().isTextPresentation())
			{
				return member.getText();
			}
			return tryToUpgrade().getText();
		}

		[LineNumberTable(172)]
		public virtual string getDisplayKey()
		{
			return member.getDisplayKey();
		}

		[LineNumberTable(182)]
		public virtual Date getDate()
		{
			return member.getDate();
		}

		[LineNumberTable(187)]
		public virtual long getTimeSpan()
		{
			return member.getTimeSpan();
		}

		[LineNumberTable(192)]
		public virtual long getLong()
		{
			return member.getLong();
		}

		[LineNumberTable(197)]
		public virtual bool getBoolean()
		{
			return member.getBoolean();
		}

		[LineNumberTable(new byte[] { 159, 92, 131, 112, 148 })]
		public virtual bool validate(bool raiseMessages)
		{
			int raise = raiseMessages ? 1 : 0;
			// Only a literal is validated; any other member counts as valid.
			if (!(member is IMokuDimensionMemberLiteral))
			{
				return true;
			}
			return ((IMokuDimensionMemberLiteral)member).validate(raise != 0);
		}

		[LineNumberTable(210)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Reads member's name directly rather than through getName, so printing never triggers
			// a member request.
			return member.getName();
		}

		[LineNumberTable(new byte[] { 160, 102, 98, 127, 3 })]
		public override int hashCode()
		{
			// The hash depends only on the wrapped member: 31 plus its hash, or 31 when member is
			// null. Because tryToUpgrade can replace member, the same wrapper can hash differently
			// after an upgrade.
			int hash = 31 + ((member != null) ? ((Object)member).GetHashCode() : 0);
			return 1 * hash;
		}

		[LineNumberTable(new byte[]
		{
			160,
			109,
			103,
			130,
			102,
			130,
			107,
			107,
			130,
			143,
			103,
			107,
			107,
			130,
			118,
			130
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
			// A plain IMokuDimensionMember is compared with the wrapped member, so a wrapper
			// equals the member it wraps; whether that holds the other way round depends on that
			// member's own equals.
			if (!(obj is MokuDimensionMemberLiteralUpgradeable))
			{
				if (!(obj is IMokuDimensionMember))
				{
					return false;
				}
				return ((Object)member).Equals(obj);
			}
			// Two wrappers are equal when their wrapped members are equal or both are null; the
			// triedToUpgrade flag is ignored.
			MokuDimensionMemberLiteralUpgradeable mokuDimensionMemberLiteralUpgradeable = (MokuDimensionMemberLiteralUpgradeable)obj;
			if (member == null)
			{
				if (mokuDimensionMemberLiteralUpgradeable.member != null)
				{
					return false;
				}
			}
			else if (!((Object)member).Equals(mokuDimensionMemberLiteralUpgradeable.member))
			{
				return false;
			}
			return true;
		}

		// This and the following public methods return the same results typed for the different
		// implemented interfaces, each ending in getAttributeMember, getPolyInfoObject or
		// getInfoObject.
		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderAttributeMember getProviderAttributeMember(IProviderAttribute ipa)
		{
			return getAttributeMember(ipa);
		}

		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyInfoObject getPolyInfoObjectAsInfoObject()
		{
			return getPolyInfoObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;")]
		[LineNumberTable(1)]
		public virtual IPolyDrillable getPolyInfoObjectAsDrillable()
		{
			return getPolyInfoObject();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyDimension getPolyInfoObjectAsDimension()
		{
			return getPolyInfoObject();
		}

		[LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuDrillable getPolyInfoObjectAsMokuDrillable()
		{
			return getPolyInfoObject();
		}

		[IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObject getProviderInfoObject()
		{
			return getInfoObject();
		}

		// These explicit interface members route each interface's getter to the matching typed
		// method above, so every path resolves through the same current member.
		[HideFromJava]
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
		{
			return getProviderInfoObject();
		}

		[HideFromJava]
		IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return getPolyInfoObjectAsInfoObject();
		}

		[HideFromJava]
		IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return getPolyInfoObjectAsDrillable();
		}

		[HideFromJava]
		IPolyDimension IPolyDimensionMember.getPolyInfoObject()
		{
			return getPolyInfoObjectAsDimension();
		}

		[HideFromJava]
		IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return getPolyInfoObjectAsMokuDrillable();
		}

		[HideFromJava]
		IProviderAttributeMember IProviderAttributeContainerMember.getAttributeMember(IProviderAttribute a)
		{
			return getProviderAttributeMember(a);
		}
	}
}
