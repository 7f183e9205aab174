/*
 * Represents a selection of one member of a relational info object, together with shift and
 * focus-level values. set replaces the member and raises STATE_CHANGED. When the member is a
 * literal, set also moves the event subscription to it, so changes to the literal come back
 * through the inherited onEvent and are re-raised. containsMember treats an empty selection as
 * matching everything, checks node members by parentage and compares other members through
 * compareMembers. addSelectionsForProvider turns the member into an EQUAL provider selection and
 * picks the key or presentation field. initializeFromProvider rebuilds the member from a provider
 * single-member selection.
 */
using __IKVM_System_ComponentModel_EditorBrowsable = global::System.ComponentModel.EditorBrowsableAttribute;
using __IKVM_System_ComponentModel_EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;
using __IKVM_System_Runtime_CompilerServices_ExtensionAttribute = global::System.Runtime.CompilerServices.ExtensionAttribute;
using __IKVM_System_Runtime_CompilerServices_MethodImplAttribute = global::System.Runtime.CompilerServices.MethodImplAttribute;
using __IKVM_System_Runtime_CompilerServices_MethodImplOptions = global::System.Runtime.CompilerServices.MethodImplOptions;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy;
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember"
	})]
	public class RelSingleMember : RelSelectionComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent
	{
		[HideFromJava]
		[DebuggerNonUserCode]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember.get()
		{
			// The interface call is routed through the bridge to the typed get().
			return this.__ncd2833f1648ea169d246a9ca();
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[EditorBrowsable(__IKVM_System_ComponentModel_EditorBrowsableState.Never)]
		[NameSig("get", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __ncd2833f1648ea169d246a9ca()
		{
			return this.get();
		}
		
		[HideFromJava]
		[DebuggerNonUserCode]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject()
		{
			// The interface call goes through the inherited bridge, which returns the covariant
			// getInfoObject result.
			return this.__n39dcf82789b5465d2b75d667();
		}
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;)V")]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			17,
			108,
			127,
			1,
			150,
			108,
			112,
			145,
			139
		})]
		public virtual void @set(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			// The comparison is by reference, so setting the same instance again neither
			// re-registers nor raises an event.
			if (this.member != member)
			{
				// Detaching from the previous literal stops its later state changes from reaching
				// this component.
				if (this.member != null && this.member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)this.member).unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
				// The argument must be an IRelInfoObjectMemberBase or null, otherwise the cast
				// throws.
				this.member = (IRelInfoObjectMemberBase)member;
				// Subscribing to the new literal lets edits to it arrive through onEvent as
				// STATE_CHANGED.
				if (member != null && member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					((RelLiteralMember)member).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
				// Raised after the swap, so listeners that read get() see the new member.
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		[LineNumberTable(new byte[]
		{
			159,
			188,
			103
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public RelSingleMember(RelInfoObjectBase infoObject) : base(infoObject)
		{
		}
		
		public virtual IRelInfoObjectMemberBase @get()
		{
			return this.member;
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(59)]
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			// Goes through the virtual getInfoObject instead of the field, so an override of
			// getInfoObject decides the anchor.
			return this.getInfoObject().getSessionAnchor();
		}
		
		public virtual int getShift()
		{
			return this.shift;
		}
		
		[LineNumberTable(new byte[]
		{
			42,
			108,
			103,
			139
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public virtual void setShift(int shift)
		{
			// Storing an equal value raises no event.
			if (this.shift != shift)
			{
				this.shift = shift;
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		[LineNumberTable(103)]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER;
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			61,
			107,
			130,
			102,
			130,
			112,
			103,
			138
		})]
		internal override bool containsMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			// A selection with no member matches every member, even a null one.
			if (this.member == null)
			{
				return true;
			}
			// A null candidate never matches a set member.
			if (member == null)
			{
				return false;
			}
			// For a node member, containment means the candidate lies under that node, as
			// RelNode.isParent decides.
			if (this.member.getType().isNode())
			{
				RelNode relNode = (RelNode)this.member;
				return relNode.isParent(member);
			}
			// Leaf members must compare EQUAL. Depending on the value type, that is numeric
			// equality or equal names.
			return this.compareMembers(this.member, member) == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL;
		}
		
		[LineNumberTable(new byte[]
		{
			79,
			144,
			130,
			134,
			108,
			117,
			113,
			155,
			127,
			2,
			127,
			22,
			102,
			151,
			101,
			151,
			101,
			150,
			102,
			108,
			136
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		internal override IField addSelectionsForProvider(List components)
		{
			// Structures contribute no provider selection, and null tells the caller there is no
			// field.
			if ((object)this.infoObject is RelStructure)
			{
				return null;
			}
			RelProviderSelectionComponent relProviderSelectionComponent = new RelProviderSelectionComponent();
			// Unless the literal branch replaces it, the provider object key is the value
			// selected.
			object key = this.member.getProviderObjectKey();
			IField result;
			if (this.member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)this.member).getPresentation();
				// Only a literal shown as DISPLAY_KEY, with a member formatter present, tries to
				// turn its displayed name back into a key.
				if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY && this.infoObject.getMemberFormatter() != null)
				{
					try
					{
						// On success, the parsed value replaces the provider key and the key field
						// is used.
						key = this.infoObject.getMemberFormatter().parseObject(((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)this.member).getName());
						result = ((RelInfoObject)this.infoObject).getRelProviderAttribute().getKeyField();
					}
					catch (dramevel.ip.bi.@base.service.formatter.ParseException)
					{
						// If parsing fails, the key from getProviderObjectKey is kept, but it is
						// matched against the DISPLAY_KEY presentation field.
						result = ((RelInfoObject)this.infoObject).getRelProviderAttribute().getPresentationField(presentation);
					}
				}
				else
				{
					result = ((RelInfoObject)this.infoObject).getRelProviderAttribute().getPresentationField(presentation);
				}
			}
			else
			{
				// Non-literal members always select on the key field.
				result = ((RelInfoObject)this.infoObject).getRelProviderAttribute().getKeyField();
			}
			// With no key, nothing is added to the list, yet the chosen field is still returned.
			if (key != null)
			{
				relProviderSelectionComponent.setSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL, key);
				components.add(relProviderSelectionComponent);
			}
			return result;
		}
		
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			110,
			112,
			103,
			107,
			103,
			101,
			103,
			178
		})]
		public override void initializeFromProvider(dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection providerSelection)
		{
			// Provider selections of other types leave this component unchanged.
			if (providerSelection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSingleMember relationalSingleMember = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSingleMember)providerSelection;
				if (relationalSingleMember.get() == null)
				{
					// A provider selection with no member clears this selection, which then
					// matches everything in containsMember.
					this.@set(null);
					return;
				}
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember member = relationalSingleMember.get();
				// The provider member is turned into a relational member by the info object before
				// it is stored.
				this.@set(this.infoObject.createMember(member));
			}
		}
		
		// Returns the level saved by setDescendantLevel.
		public virtual int getDescendantsLevel()
		{
			return this.focusLevel;
		}
		
		// Stores the level without raising an event, unlike set and setShift.
		public virtual void setDescendantLevel(int level)
		{
			this.focusLevel = level;
		}
		
		[LineNumberTable(189)]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The text is the fixed label followed by the member's own string form.
			return dramevel.ip.bi.util.StringUtils.concatenate("Single Member: ", this.member.ToString());
		}
		
		private IRelInfoObjectMemberBase member;
		
		private int shift;
		
		private int focusLevel;
	}
}
