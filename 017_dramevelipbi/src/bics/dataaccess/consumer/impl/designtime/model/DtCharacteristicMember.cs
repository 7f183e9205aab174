/*
 * Wraps a provider-side characteristic member for the design-time consumer model and ties it to
 * the DtCharacteristic that created it. Attribute members are fetched from the provider member on
 * demand and wrapped through the matching DtAttribute. Each wrapper is kept in a per-member table,
 * so later lookups for the same attribute return the same wrapper. The display text is built from
 * the characteristic's member-access attributes, and each of them is resolved through that same
 * cached lookup. The remaining methods let the one characteristic and the one attribute lookup
 * answer through every interface signature that asks for them.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember"
	}), Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObjectMember<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;")]
	public class DtCharacteristicMember : DtInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
	{
		// Owning characteristic passed in at construction. Every getInfoObject variant in this
		// class ends up returning it.
		private DtCharacteristic characteristic;

		// The attribute members of this member, by attribute; filled on first use.
		private java.util.Hashtable attributeMembers;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 175, 105, 103 })]
		public DtCharacteristicMember(DtCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember providerMember) : base(providerMember)
		{
			this.characteristic = characteristic;
		}

		// Checks the cached wrapper first. On a miss it asks the provider member for the
		// attribute's provider member and wraps the result with DtAttribute.getMember. Only
		// non-null provider results are cached, so an attribute the provider has no member for is
		// asked for again on every call and yields null each time. The argument must be a
		// DtAttribute, otherwise the cast throws.
		[LineNumberTable(new byte[] {
			159, 186, 98, 135, 107, 178, 134, 108,
			146, 102, 107, 171, 104, 206
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DtAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute designTimeAttribute)
		{
			DtAttributeMember dtAttributeMember = null;
			DtAttribute dtAttribute = (DtAttribute)(object)designTimeAttribute;
			// The table is created lazily, so it can still be null before the first successful
			// lookup.
			if (attributeMembers != null)
			{
				dtAttributeMember = (DtAttributeMember)(object)attributeMembers.get(dtAttribute);
			}
			if (dtAttributeMember == null)
			{
				// The provider member is queried with the provider-side attribute, not with the
				// consumer wrapper, so the wrapper's provider object is unwrapped first.
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute providerDtAttribute = (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute)(object)((DtObject)dtAttribute).getProviderObject();
				// providerObject is the inherited provider object, cast here to the provider
				// characteristic member type.
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember providerDtAttributeMember = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember)(object)providerObject).getAttributeMember(providerDtAttribute);
				if (providerDtAttributeMember != null)
				{
					// The table is created only once there is something to store in it.
					if (attributeMembers == null)
					{
						attributeMembers = new java.util.Hashtable();
					}
					dtAttributeMember = dtAttribute.getMember(providerDtAttributeMember);
					// Keyed by the DtAttribute instance, so the next call with the same attribute
					// returns this wrapper without asking the provider.
					attributeMembers.put(dtAttribute, dtAttributeMember);
				}
			}
			return dtAttributeMember;
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal getInfoObject()
		{
			return characteristic;
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember.getInfoObject()
		{
			return getCharacteristicInfoObject();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute a)
		{
			return __nfe4edaa5ec7c963f44d48251(a);
		}

		// Characteristic members of this class have no hierarchy node; callers always get null.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode getNode()
		{
			return null;
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}

		// Appends one ", text: value" part for each member-access attribute of the characteristic
		// that has a member here, in list order. Attributes without a member add nothing. For
		// example, with attributes Color and Size where only Color has the member Red, the builder
		// receives ", Color: Red".
		[LineNumberTable(new byte[] {
			26, 108, 120, 104, 102, 255, 13, 61,
			232, 70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void getAttributeDisplayString(dramevel.ip.bi.util.builder.bi.BiStringBuilder stringBuilder)
		{
			DtRequestedAttributes memberAccessAttributes = characteristic.getMemberAccessAttributes();
			java.util.Iterator it = ((java.util.List)memberAccessAttributes).iterator();
			while (it.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute dtAttribute = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute)(object)it.next();
				// Goes through the caching lookup, so building the display string also fills the
				// attribute table.
				DtAttributeMember attributeMember = getAttributeMember(dtAttribute);
				if (attributeMember != null)
				{
					stringBuilder.append(", ").append(dtAttribute.getText()).append(": ").append(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)attributeMember).getDisplayString());
				}
			}
		}

		// Returns the concrete DtAttributeMember under the interface type, giving the explicit
		// IDtCharacteristicMember.getAttributeMember a single path to the typed lookup.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember __nfe4edaa5ec7c963f44d48251(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute ida)
		{
			return getAttributeMember(ida);
		}

		// Narrows the owning characteristic to IDtCharacteristic for the IDtCharacteristicMember
		// view.
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic getCharacteristicInfoObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic) getInfoObject();
		}

		// Internal info-object view, which is again the owning characteristic.
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		public override IDtInfoObjectInternal getInternalInfoObject()
		{
			return getInfoObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject __n39dcf82789b5465d2b75d667()
		{
			return getInfoObject();
		}
	}
}
