/*
 * Holds the design-time attributes of one info object and loads them from RFC tables in that
 * object's metadata. The full attribute list is read from "ATTRIBUTES" on first use and cached,
 * unless setupAttributes has already filled it from a shared table. Member-access and result-set
 * attribute lists hold only ids, which getAttributeById resolves against the full list. Because of
 * this, the full list is loaded before any id lookup. addRequestedAttributes writes the
 * member-access attributes back into a request table.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer"
	})]
	public class ProviderDtAttributeContainer : Object, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer
	{
		// The owning info object; its id and metadata tables drive every lookup here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		private ProviderDtInfoObject infoObject;

		// Null until getAttributes or setupAttributes creates it; once set, it is never reloaded.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		private List attributes;

		// Cached after the first call to getMemberAccessAttributes.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		private List memberAccessAttributes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51,
			113,
			107,
			101,
			125,
			107,
			231,
			61,
			248,
			73
		})]
		internal virtual void setupAttributes(IRfcTable rfcTable)
		{
			// Assigning the list here, even for an empty table, stops getAttributes from reading
			// metadata later. An empty table therefore leaves an empty list for good.
			this.attributes = new ArrayList(rfcTable.size());
			if (!rfcTable.isEmpty())
			{
				// The table is shared by several info objects and must already sit on this
				// object's first row. Rows are taken while CHAR_ID matches the id. Example: id 5,
				// rows with CHAR_ID 5, 5, 7 add two attributes and leave the cursor on the row
				// with 7, ready for the next container.
				while (rfcTable.getInt("CHAR_ID") == this.infoObject.getId())
				{
					this.attributes.add(new ProviderDtAttribute(this.infoObject, rfcTable.getTableRow()));
					// On the last row, break instead of advancing, so the cursor stays on that
					// row.
					if (!rfcTable.hasNext())
					{
						break;
					}
					rfcTable.nextRow();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			172,
			104,
			103
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;)V")]
		public ProviderDtAttributeContainer(ProviderDtInfoObject infoObject)
		{

			this.infoObject = infoObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		[LineNumberTable(new byte[]
		{
			159,
			178,
			107,
			118,
			145,
			102,
			101,
			61,
			200
		})]
		public virtual List getAttributes()
		{
			if (this.attributes == null)
			{
				IRfcTable table = this.infoObject.getMetaData().getTable("ATTRIBUTES");
				this.attributes = new ArrayList(table.size());
				// Rewinds the cursor so nextRow lands on the first row, whatever an earlier reader
				// left.
				table.beforeFirstRow();
				while (table.nextRow())
				{
					this.attributes.add(new ProviderDtAttribute(this.infoObject, table.getTableRow()));
				}
			}
			return this.attributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		[LineNumberTable(new byte[]
		{
			29,
			98,
			107,
			118,
			101,
			150,
			108,
			102,
			101,
			56,
			168
		})]
		public virtual List getRuntimeAttributesForType(PresentationType type)
		{
			// The MEMBER_ACCESS type reads the member-access table; every other type reads the
			// result-set table.
			IRfcTable table;
			if (type == PresentationType.MEMBER_ACCESS)
			{
				table = this.infoObject.getMetaData().getTable("MEMBER_ACCESS_ATTRIBUTES");
			}
			else
			{
				table = this.infoObject.getMetaData().getTable("RESULT_SET_ATTRIBUTES");
			}
			// A new list is built on each call and not cached. For each row, the row's integer
			// value is looked up as an attribute id. An id with no match adds a null entry.
			ArrayList arrayList = new ArrayList(table.size());
			table.beforeFirstRow();
			while (table.nextRow())
			{
				arrayList.add(this.getAttributeById(table.getInt("")));
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			0,
			107,
			118,
			113,
			102,
			101,
			114,
			13,
			232,
			69
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		public virtual List getMemberAccessAttributes()
		{
			// Same table as getRuntimeAttributesForType with MEMBER_ACCESS, but the result is
			// cached on first use.
			if (this.memberAccessAttributes == null)
			{
				IRfcTable table = this.infoObject.getMetaData().getTable("MEMBER_ACCESS_ATTRIBUTES");
				this.memberAccessAttributes = new ArrayList(table.size());
				table.beforeFirstRow();
				while (table.nextRow())
				{
					ProviderDtAttribute attributeById = this.getAttributeById(table.getInt(""));
					this.memberAccessAttributes.add(attributeById);
				}
			}
			return this.memberAccessAttributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			70,
			123,
			125,
			102,
			113,
			247,
			61,
			232,
			70
		})]
		public virtual void addRequestedAttributes(IRfcTable requestedAttributes)
		{
			// Appends one row per member-access attribute. It sets NAME and a presentation bit
			// list built with the argument false. Rows already in the table are kept.
			if (this.getMemberAccessAttributes() != null && !this.getMemberAccessAttributes().isEmpty())
			{
				Iterator iterator = this.getMemberAccessAttributes().iterator();
				while (iterator.hasNext())
				{
					IProviderDtAttribute providerDtAttribute = (IProviderDtAttribute)iterator.next();
					requestedAttributes.appendRow();
					requestedAttributes.set("NAME", providerDtAttribute.getName());
					requestedAttributes.set("PRESENTATIONS", ((ProviderDtAttribute)providerDtAttribute).getMemberAccessPresentationsAsBitList(false));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			19,
			125,
			108,
			2,
			232,
			69
		})]
		public virtual ProviderDtAttribute getAttributeById(int attributeId)
		{
			// Linear search over the full list, which is loaded lazily if needed. Returns the
			// first attribute with a matching id, or null if none matches.
			Iterator iterator = this.getAttributes().iterator();
			while (iterator.hasNext())
			{
				ProviderDtAttribute providerDtAttribute = (ProviderDtAttribute)iterator.next();
				if (attributeId == providerDtAttribute.getId())
				{
					return providerDtAttribute;
				}
			}
			return null;
		}
	}
}
