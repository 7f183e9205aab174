/*
 * Wraps a provider-side members exit for one info object and answers member queries mostly by
 * delegating to it. Name, text and alternative name come straight from providerMembersExit, and
 * the getValue, getBaseValue and getDisplayString overloads all funnel into those three. The
 * selection component list and the RRI sender are built lazily on first use and then cached in
 * fields, so later calls reuse the same objects. Equality and hashing rest on the provider name
 * plus the info object reference, and the typed getters from getDate through getBoolean throw
 * UnsupportedOperationException.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit", 
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess"
	})]
	public abstract class MembersExit : java.lang.Object, IMembersExit, IObjectProviderAccess
	{
		// Owning info object, fixed by the constructor; equals compares it by reference, and it
		// supplies the session anchor, selection components and name used by other methods.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IInfoObjectBase infoObject;

		// Provider-side counterpart that supplies name, text, alternative name and selection;
		// getProviderObject hands it out unchanged.
		protected internal IProviderMembersExit providerMembersExit;

		// Cache for getSelection; null until the first call builds it.
		private IComponentList selection;

		// Cache for the RRI sender, created by whichever of isRRISender, getRRIReceivers,
		// isGenericRRISender or processGenericRRI runs first.
		private ISender rriSender;

		[LineNumberTable(298)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			
			return providerMembersExit.hasAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(306)]
		public virtual string getAlternativeName()
		{
			
			return providerMembersExit.getAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(192)]
		public virtual string getName()
		{
			
			return providerMembersExit.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(200)]
		public virtual string getText()
		{
			
			return providerMembersExit.getText();
		}

		[LineNumberTable(new byte[]
		{
			20,
			107,
			118,
			169,
			169
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation)
		{
			string result;
			// Key presentations yield the technical name, or the alternative name when the
			// presentation is also a display one and the provider has one; every other
			// presentation yields the text. For example, a key-and-display presentation with an
			// alternative name returns getAlternativeName(), while the same presentation without
			// one falls back to getName().
			if (presentation.isKeyPresentation())
			{
				if (presentation.isDisplayPresentation() && hasAlternativeName())
				{
					result = getAlternativeName();
				}
				else
				{
					result = getName();
				}
			}
			else
			{
				result = getText();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(231)]
		public virtual string getDisplayString()
		{
			
			// Always the text, whatever presentation is wanted; the other getDisplayString
			// overloads ignore their arguments and end here.
			return getText();
		}

		public virtual IInfoObject getInfoObject()
		{
			return infoObject;
		}

		[LineNumberTable(422)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.IntersectionType containedInSelection(IComponent component, string memberPath)
		{
			return Selection.IntersectionType.NOT_CONTAINED;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			189,
			104,
			103,
			103
		})]
		internal MembersExit(IInfoObjectBase infoObject, IProviderMembersExit providerMembersExit)
		{
			
			this.infoObject = infoObject;
			this.providerMembersExit = providerMembersExit;
		}

		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberType getType()
		{
			return MemberType.MEMBER_EXITS;
		}

		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberKeyType getKeyType()
		{
			return MemberKeyType.REGULAR_KEY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(87)]
		public virtual string getBaseValue(Presentation presentation, PresentationType presentationType)
		{
			// Ignores presentationType; the result is the same as getValue(presentation), as is
			// the two-argument getValue below.
			return getValue(presentation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(96)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			return getValue(presentation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(104)]
		public virtual string getBaseValue(Presentation presentation)
		{
			return getValue(presentation);
		}

		[LineNumberTable(112)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Date getDate()
		{
			// This getter and the typed getters below it (getTimeSpan, getDouble, getInt, getLong,
			// getBoolean) throw UnsupportedOperationException rather than converting the name or
			// text.
			throw new java.lang.UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(120)]
		public virtual long getTimeSpan()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
		public virtual double getDouble()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTable(136)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(144)]
		public virtual long getLong()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTable(152)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getBoolean()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual IAttributeMember getAttributeMember(IAttribute attribute)
		{
			return null;
		}

		public virtual bool hasDocuments()
		{
			return false;
		}

		public virtual IBIResourceList getDocuments()
		{
			return null;
		}

		
		public virtual object getProviderObject()
		{
			
			return providerMembersExit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			102,
			107,
			140,
			120,
			167
		})]
		public virtual IComponentList getSelection()
		{
			// The first call asks the provider for its selection and wraps it in a ComponentList
			// bound to this info object and its session anchor; that wrapper is stored and
			// returned on every later call.
			if (selection == null)
			{
				IProviderComponentList providerSelection = providerMembersExit.getSelection();
				IComponentListBase componentList = ComponentList.createObject(infoObject.getSessionAnchor(), infoObject, providerSelection);
				selection = componentList;
			}
			return selection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(239)]
		public virtual string getDisplayString(PresentationType presentationType)
		{
			return getDisplayString();
		}

		[LineNumberTable(247)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDisplayString(bool omitAttributes)
		{
			return getDisplayString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(256)]
		public virtual string getDisplayString(PresentationType presentationType, bool omitAttributes)
		{
			return getDisplayString();
		}

		[LineNumberTable(new byte[]
		{
			160,
			150,
			107,
			135,
			113,
			162,
			112,
			162,
			185
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object arg0)
		{
			bool result;
			if (arg0 is IMembersExit)
			{
				IMembersExit membersExit = (IMembersExit)arg0;
				// Equal only when both exits refer to the same info object instance and the
				// provider name equals the other exit's getName() under string equality; a null
				// provider name makes the result false.
				if (infoObject != membersExit.getInfoObject())
				{
					result = false;
				}
				else if (providerMembersExit.getName() != null)
				{
					result = java.lang.String.instancehelper_equals(providerMembersExit.getName(), membersExit.getName());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			172,
			112,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
				// Uses only the provider name, which fits equals because exits that compare equal
				// have equal non-null names; a null name hashes to 0.
				if (providerMembersExit.getName() != null)
					return providerMembersExit.getName().GetHashCode();
				return 0;		
		}

		[LineNumberTable(new byte[]
		{
			160,
			200,
			118,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISingleMember createSelection()
		{
			// Asks the info object for a single-member selection component and fills it with this
			// exit, so the returned selection selects exactly this member.
			ISingleMember singleMember = (ISingleMember)infoObject.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
			singleMember.set((IInfoObjectMember)this);
			return singleMember;
		}

		[LineNumberTable(new byte[]
		{
			160,
			210,
			107,
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRRISender()
		{
			// Builds the Sender from the provider exit on first use; getRRIReceivers,
			// isGenericRRISender and processGenericRRI repeat the same step, so they all share one
			// sender.
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMembersExit);
			}
			return rriSender.isRRISender();
		}

		[LineNumberTable(new byte[]
		{
			160,
			222,
			107,
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		public virtual java.util.List getRRIReceivers()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMembersExit);
			}
			return rriSender.getRRIReceivers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			234,
			107,
			177
		})]
		public virtual bool isGenericRRISender()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMembersExit);
			}
			return rriSender.isGenericRRISender();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			246,
			107,
			177
		})]
		public virtual IResult processGenericRRI()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMembersExit);
			}
			return rriSender.processGenericRRI();
		}

		[LineNumberTable(new byte[]
		{
			161,
			2,
			107,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			bool result;
			// Unlike its siblings this never creates the sender: before any of the four lazy RRI
			// calls has run it returns false.
			if (rriSender == null)
			{
				result = false;
			}
			else
			{
				result = rriSender.subComponentsHaveDifferentRRIReceivers();
			}
			return result;
		}

		public virtual bool hasInputStringForSelection()
		{
			return false;
		}

		[LineNumberTable(392)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getInputStringForSelection()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[LineNumberTable(400)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getMemberIdentifier()
		{
			// Serializes the member-type name with this exit's name; getGlobalMemberIdentifier
			// inserts the info object's name after the type name.
			return ComponentSerializer.serialize(MemberType.MEMBER_EXITS.getName(), getName());
		}

		[LineNumberTable(408)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getGlobalMemberIdentifier()
		{
			return ComponentSerializer.serialize(MemberType.MEMBER_EXITS.getName(), getInfoObject().getName(), getName());
		}

		[LineNumberTable(413)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.IntersectionType containedInSelection(IComponent component)
		{
			// Passes a null member path to the two-argument overload.
			return containedInSelection(component, (string)null);
		}

		public virtual bool isPermaObject()
		{
			// An exit serves as its own perma object: retrievePermaObject and getPermaObject both
			// return this instance.
			return true;
		}

		public virtual IInfoObjectMember retrievePermaObject()
		{
			return this;
		}

		public virtual IInfoObjectMember getPermaObject()
		{
			return this;
		}
	}
}
