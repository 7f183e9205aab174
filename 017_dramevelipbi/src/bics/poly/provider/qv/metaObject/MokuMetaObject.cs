/*
 * Presents one stored query both as a metadata object and as query metadata, answering both
 * interfaces from values fixed in the constructor. The display name and the text are resolved
 * once, through the properties file, when the object is created. getText falls back to that name,
 * and the alternative name comes from the user-friendly id. The object serves as its own query id,
 * and every instance reports the INFOCUBE type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.qv.metaObject
{

	using Date = java.util.Date;

	using IPolyPropertiesFile = dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile;
	using IPolyQueryId = dramevel.ip.bi.bics.poly.api.query.IPolyQueryId;
	using IPolyQueryMetaData = dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData;
	using IProviderMetaObject = dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject;
	using MetaObjectType = dramevel.ip.bi.km.@base.MetaObjectType;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject", "dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData" })]
	public class MokuMetaObject : AbstractPolyQueryId, IProviderMetaObject, IPolyQueryMetaData
	{
		private readonly string id;
		private readonly string fullyQualifiedId;
		private readonly string publicUserFriendlyId;
		private readonly string connectionId;
		private readonly string createdBy;
		private readonly Date createdOn;
		private readonly Date updatedOn;
		private readonly string text;
		private readonly string name;


		public override string getId()
		{
			return id;
		}


		[LineNumberTable(new byte[] { 159, 158, 104, 103, 103, 104, 104, 104, 104, 104, 111, 110}), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMetaObject(string id, string fullyQualifiedId, string publicId, string publicUserFriendlyId, string connectionId, string text, string createdBy, Date createdOn, Date updatedOn, IPolyPropertiesFile properties)
		{
			this.id = id;
			this.fullyQualifiedId = fullyQualifiedId;
			this.publicUserFriendlyId = publicUserFriendlyId;
			this.connectionId = connectionId;
			this.createdBy = createdBy;
			this.createdOn = createdOn;
			this.updatedOn = updatedOn;
			// The stored text is the properties file's result for the raw text argument, not the
			// argument itself. A null properties argument throws here.
			this.text = properties.getQueryText(text);
			// publicId is used only as the key for this name lookup.
			name = properties.getQueryName(publicId);
		}

		public virtual string getCreatedBy()
		{
			return createdBy;

		}

		// The object is its own query id, so the base class reads the id values from these same
		// fields.
		protected internal override IPolyQueryId getQueryId()
		{
			return this;
		}

		public override string getFullyQualifiedId()
		{
			return fullyQualifiedId;
		}

		public override string getConnectionId()
		{
			return connectionId;
		}

		public virtual string getName()
		{
			return name;
		}

		[LineNumberTable(55), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			// Example: if text is "" or null and name is "Sales", the result is "Sales". If name
			// is also null, the result is null.
			return (text != null && text.Length != 0) ? text : name;
		}


		[LineNumberTable(60), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			// True only for a non-null, non-empty id. getAlternativeName does not check this, so
			// it can return null or "".
			return (publicUserFriendlyId != null && publicUserFriendlyId.Length != 0);
		}

		public virtual string getAlternativeName()
		{
			return publicUserFriendlyId;
		}

		public virtual Date getCreatedOn()
		{
			return createdOn;
		}

		public virtual Date getUpdatedOn()
		{
			return updatedOn;
		}


		[LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUpdatedBy()
		{
			// No separate updater is kept, so the creator is reported here.
			return getCreatedBy();
		}


		[LineNumberTable(90), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MetaObjectType getType()
		{
			// Fixed for every instance, whatever query it describes.
			return MetaObjectType.INFOCUBE;
		}
	}

}
