/*
 * Wraps a characteristic and its provider members exit as a consumer-side characteristic member,
 * handing both to the MembersExit base. Its perma-object accessors return the instance itself. The
 * explicit ICharacteristicMember and IInfoObjectMember implementations route through the public
 * virtual methods, so each typed view of getPermaObject or retrievePermaObject ends at this
 * instance unless a subclass overrides those methods. The characteristic and the selector are both
 * read from the info object that the base supplies.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using java;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember" })]
	public class CharacteristicMembersExit : MembersExit, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext
	{
		public override IInfoObjectMember getPermaObject()
		{
			// Returns this instance. The ICharacteristicMember overload below casts this result,
			// so it depends on the value still being a characteristic member.
			return this;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			// The cast holds because getPermaObject returns this, and this class implements
			// ICharacteristicMember. An override that returns another kind of member would make
			// this cast throw.
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getPermaObject();
		}

		public override IInfoObjectMember retrievePermaObject()
		{
			return this;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) retrievePermaObject();
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 104 }), MethodImpl(MethodImplOptions.NoInlining)]
		public CharacteristicMembersExit(ICharacteristicBase characteristic, IProviderMembersExit providerMembersExit)
			: base(characteristic, providerMembersExit)
		{
		}

		[IKVM.Attributes.LineNumberTable(31), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICharacteristic getCharacteristic()
		{
			// The info object comes from the base and is cast to ICharacteristic. An info object
			// of another type throws InvalidCastException here.
			return (ICharacteristic)(object)getInfoObject();
		}

		[IKVM.Attributes.LineNumberTable(39), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISelector getSelector()
		{
			// Delegates to the info object's own selector, so the member and its characteristic
			// report the same selector.
			return ((IInfoObjectBase)getInfoObject()).getSelector();
		}

		public virtual INode getNode()
		{
			return null;
		}

		public virtual dramevel.ip.bi.@base.application.@base.SemanticValueType getSubType()
		{
			return null;
		}

		public virtual bool hasSubType()
		{
			return false;
		}

		[IKVM.Attributes.LineNumberTable(81), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInternalId()
		{
			throw new UnsupportedOperationException();
		}

		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IInfoObjectMember? getPermaObjectAsInfoObjectMember()
		{
			// Exposes getPermaObject under the IInfoObjectMember return type. The explicit
			// IInfoObjectMember implementation below calls this method, so an override of
			// getPermaObject reaches that interface too.
			return getPermaObject();
		}

		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual IInfoObjectMember? retrievePermaObjectAsInfoObjectMember()
		{
			return retrievePermaObject();
		}

		[HideFromJava]
		IInfoObjectMember? dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			// Explicit IInfoObjectMember implementation, hidden from Java. It forwards to the
			// typed accessor, which reaches the virtual retrievePermaObject.
			return retrievePermaObjectAsInfoObjectMember();
		}

		[HideFromJava]
		IInfoObjectMember? dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return getPermaObjectAsInfoObjectMember();
		}
	}
}
