/*
 * Wraps a provider-side member and binds it to its owning characteristic. The constructor
 * registers both with the base member setup, stores them, requires a non-null provider member, and
 * draws a fresh id from the characteristic only for members that are not structure-local. Type
 * queries go to the provider member, selector queries go to the characteristic, and both perma
 * lookups return the instance itself. destroy clears both references, so it must come after any
 * use that reads them. The interface implementations route through forwarding methods back to the
 * public overrides.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Modifiers(Modifiers.Public), Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicMemberBase", "dramevel.ip.bi.base.application.base.impl.IDestructible" })]
	public class CharacteristicMember : InfoObjectMember, ICharacteristicMemberBase, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext, IInfoObjectMemberBase, IDestructible, IStateDomWriter, IObjectProviderAccess, ISessionBoundObject
	{
		// Checks the runtime type, so a subclass that implements IQvFormula, IQvRestriction or
		// IQvStructureMemberCandidate counts as structure-local.
		[LineNumberTable(new byte[]
		{
			6,
			107,
			98,
			107,
			98,
			107,
			130
		})]
		private bool isStructureLocalMember()
		{
			bool result;
			if (this is IQvFormula)
			{
				result = true;
			}
			else
			{
				if (this is IQvRestriction)
				{
					result = true;
				}
				else
				{
					if (this is IQvStructureMemberCandidate)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		
		// The permanent object of a characteristic member is the instance itself.
		public override IInfoObjectMember getPermaObject()
		{
			return this;
		}

		// The cast holds because getPermaObject returns this, and this class implements
		// ICharacteristicMember.
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getPermaObject();
		}

		
		public override IInfoObjectMember retrievePermaObject()
		{
			return this;
		}

		// The cast holds for the same reason as the typed getPermaObject.
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) retrievePermaObject();
		}

		// Reads through the characteristic field, so calling this after destroy throws a
		// NullReferenceException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(89)]
		public virtual ISelectorBase getSelector()
		{
			return this.characteristic.getSelectorBase();
		}

		// Registers the member with the base setup first, then keeps its own references to the
		// characteristic and the provider member.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			179,
			104,
			104,
			103,
			135,
			102,
			240,
			69,
			140,
			123,
			140
		})]
		public CharacteristicMember(ICharacteristicBase characteristic, IProviderCharacteristicMember providerMember)
		{
			this.setupInfoObjectMember(characteristic, providerMember);
			this.characteristic = characteristic;
			this.providerMember = providerMember;
			// This check runs after setupInfoObjectMember and the field assignments, so a null
			// provider member has already reached setup before the exception is thrown.
			if (providerMember == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Assertion: providerMember != null"));
			}
			// The runtime class name of the provider member is compared as an exact, fully
			// qualified string.
			string name = java.lang.Object.instancehelper_getClass(providerMember).getName();
			// If the provider class matches that name, or the member is structure-local, memberId
			// keeps its default of 0. Every other instance takes one new id from the
			// characteristic per construction.
			if (!java.lang.String.instancehelper_equals("dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvStructureMemberResult", name) && !this.isStructureLocalMember())
			{
				this.memberId = characteristic.getNewMemberId();
			}
		}

		
		// Returns 0 for members that were skipped for id assignment in the constructor.
		public virtual int getInternalId()
		{
			return this.memberId;
		}

		
		// Clears both references but keeps memberId. Afterwards getCharacteristic returns null,
		// and getType and getSelector throw.
		public override void destroy()
		{
			this.characteristic = null;
			this.providerMember = null;
		}

		
		public virtual ICharacteristic getCharacteristic()
		{
			return this.characteristic;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(84)]
		public override MemberType getType()
		{
			return this.providerMember.getType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			44,
			118,
			105
		})]
		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// Creates a serializer on each call from the factory, using this member's session
			// anchor, and hands it this member, the writer and the mode unchanged.
			IStateDomSerializer stateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomSerializer.serializeCharacteristicMember(this, domWriter, mode);
		}

		// This class has no node, so it always returns null.
		public virtual INode getNode()
		{
			return null;
		}

		
		// Paired with hasSubType returning false, so callers see no subtype.
		public virtual SemanticValueType getSubType()
		{
			return null;
		}

		
		public virtual bool hasSubType()
		{
			return false;
		}

		// Forwards to getPermaObject, which lets an override of that method also serve this entry
		// point.
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		public virtual IInfoObjectMember __nc2b85fe8da57f81c63840122()
		{
			return this.getPermaObject();
		}

		// Forwards to retrievePermaObject in the same way.
		[NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IInfoObjectMember __n9fd0a8c7a845795706f16514()
		{
			return this.retrievePermaObject();
		}

		// Forwards to getSelector, widening the result to ISelector.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;"), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public virtual ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return this.getSelector();
		}

		// The explicit interface members call the forwarders, so interface callers reach the same
		// virtual methods as direct callers.
		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.retrievePermaObject()
		{
			return this.__n9fd0a8c7a845795706f16514();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.getPermaObject()
		{
			return this.__nc2b85fe8da57f81c63840122();
		}

		[HideFromJava]
		ISelector IContext.getSelector()
		{
			return this.__ndb273c5063fb5e91609ed8f4();
		}

		
		// The owner that supplies the selector and new member ids. It is null after destroy.
		protected internal ICharacteristicBase characteristic;

		
		// The provider-side member that supplies getType. It must be non-null at construction.
		protected internal IProviderCharacteristicMember providerMember;

		
		protected internal int memberId;
	}
}
