/*
 * Represents one member of a hierarchy node type at design time, wrapping a provider
 * characteristic member and resolving that member's attribute members on demand.
 * getAttributeMember first checks a per-member Hashtable keyed by design-time attribute. On a miss
 * it asks the provider member for the matching provider attribute member and wraps it through the
 * attribute's getMember, caching only results found at the provider. getAttributeDisplayString
 * runs the node type's member-access attributes through that lookup to build display text. The
 * interface-typed getInfoObject and getAttributeMember methods forward to these implementations.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNodeTypeMember" })]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObjectMember<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtNodeTypeMember;")]
	public partial class DtNodeTypeMember : DtInfoObjectMember, IDtNodeTypeMember, IDtInfoObjectMember, IObject
	{
		[LineNumberTable(new byte[]
		{
			159,
			189,
			98,
			135,
			107,
			178,
			134,
			108,
			146,
			102,
			107,
			171,
			104,
			206
		})]
		public virtual DtAttributeMember getAttributeMember(IDtAttribute designTimeAttribute)
		{
			DtAttributeMember dtAttributeMember = null;
			// The cast needs a DtAttribute, because getProviderObject and getMember are used on it
			// below; any other IDtAttribute implementation fails here with an
			// InvalidCastException.
			DtAttribute dtAttribute = (DtAttribute)designTimeAttribute;

			// The table stays null until the first attribute member is found, so a member whose
			// attributes are never resolved allocates nothing.
			if (this.attributeMembers != null)
			{
				dtAttributeMember = (DtAttributeMember)this.attributeMembers.get(dtAttribute);
			}

			if (dtAttributeMember == null)
			{
				IProviderDtAttribute providerDtAttribute = (IProviderDtAttribute)dtAttribute.getProviderObject();
				// providerObject holds the IProviderDtCharacteristicMember passed to the
				// constructor, so this cast matches what base(providerMember) received.
				IProviderDtAttributeMember providerDtAttributeMember = ((IProviderDtCharacteristicMember)this.providerObject).getAttributeMember(providerDtAttribute);

				// When the provider has no member for this attribute, nothing is cached, so every
				// later call for that attribute queries the provider again and returns null again.
				if (providerDtAttributeMember != null)
				{
					if (this.attributeMembers == null)
					{
						this.attributeMembers = new Hashtable();
					}

					// The wrapper comes from the attribute rather than being built here, and the
					// cached instance is returned on later calls for the same attribute.
					dtAttributeMember = dtAttribute.getMember(providerDtAttributeMember);
					this.attributeMembers.put(dtAttribute, dtAttributeMember);
				}
			}

			return dtAttributeMember;
		}

		public override IDtInfoObjectInternal getInfoObject()
		{
			return this.nodeType;
		}

		public override IDtInfoObjectInternal getInternalInfoObject()
		{
			return this.nodeType;
		}

		// The node type this member belongs to; set once in the constructor and returned by both
		// getInfoObject and getInternalInfoObject.
		[LineNumberTable(new byte[]
		{
			159,
			178,
			105,
			103
		})]
		private DtNodeType nodeType;

		// The attribute members of this member, by attribute; filled on first use.
		private java.util.Hashtable attributeMembers;

		public DtNodeTypeMember(DtNodeType nodeType, IProviderDtCharacteristicMember providerMember) : base(providerMember)
		{
			this.nodeType = nodeType;
		}

		public virtual IDtNode getNode()
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
			29,
			108,
			120,
			104,
			102,
			255,
			13,
			61,
			232,
			70
		})]
		protected internal override void getAttributeDisplayString(BiStringBuilder stringBuilder)
		{
			DtRequestedAttributes memberAccessAttributes = this.nodeType.getMemberAccessAttributes();
			Iterator iterator = memberAccessAttributes.iterator();
			// Example: with access attributes A and B where only A resolves to a member, the
			// builder gets ", <A text>: <A display>" and B is skipped silently.
			while (iterator.hasNext())
			{
				IDtAttribute dtAttribute = (IDtAttribute)iterator.next();
				DtAttributeMember attributeMember = this.getAttributeMember(dtAttribute);

				if (attributeMember != null)
				{
					stringBuilder.append(", ").append(dtAttribute.getText()).append(": ").append(attributeMember.getDisplayString());
				}
			}
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDtAttributeMember __nfe4edaa5ec7c963f44d48251(IDtAttribute ida)
		{
			return this.getAttributeMember(ida);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDtInfoObject __n39dcf82789b5465d2b75d667()
		{
			return this.getInfoObject();
		}

		[HideFromJava]
		IDtNodeType IDtNodeTypeMember.getInfoObject()
		{
			// The cast relies on getInfoObject returning the DtNodeType held in nodeType.
			return (IDtNodeType) this.getInfoObject();
		}

		[HideFromJava]
		IDtAttributeMember IDtNodeTypeMember.getAttributeMember(IDtAttribute designTimeAttribute)
		{
			return this.__nfe4edaa5ec7c963f44d48251(designTimeAttribute);
		}

		[HideFromJava]
		IDtInfoObject IDtInfoObjectMember.getInfoObject()
		{
			return this.__n39dcf82789b5465d2b75d667();
		}
	}
}
