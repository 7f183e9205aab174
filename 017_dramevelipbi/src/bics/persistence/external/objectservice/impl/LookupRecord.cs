/*
 * A record of lookup properties and a system alias whose object id is fetched lazily. getObjectId
 * asks the owning LookupService to resolve the id the first time it is needed, and changing the
 * alias clears the cached id.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.persistence.external.objectservice.impl
{
	[Implements(new string[] { "dramevel.ip.bi.bics.persistence.external.objectservice.ILookupRecord" })]
	public class LookupRecord : Object, ILookupRecord
	{
		// Created once and returned by reference, so callers fill it in place.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Properties properties;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private LookupService service;

		private string objectId;

		private string systemAlias;

		[LineNumberTable(new byte[] { 159, 168, 232, 57, 235, 72, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LookupRecord(LookupService lookupService)
		{
			this.properties = new Properties();
			this.service = lookupService;
		}

		public virtual Properties getProperties()
		{
			return this.properties;
		}

		// Clearing objectId makes the next getObjectId call query the service again for the new
		// alias.
		public virtual void setSystemAlias(string systemAlias)
		{
			this.objectId = null;
			this.systemAlias = systemAlias;
		}

		internal virtual void setObjectId(string objectId)
		{
			this.objectId = objectId;
		}

		[LineNumberTable(new byte[] { 159, 177, 139, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getObjectId()
		{
			// The record passes itself as a one-element batch. The result is whatever objectId
			// holds afterwards, so if the lookup sets nothing, null is returned and the next call
			// queries again.
			if (this.objectId == null)
			{
				LookupService lookupService = this.service;
				ILookupRecord[] lookupRecordArray = new ILookupRecord[1];
				lookupRecordArray[0] = this;
				lookupService.getObjectIds(lookupRecordArray);
			}
			return this.objectId;
		}

		public virtual string getSystemAlias()
		{
			return this.systemAlias;
		}
	}
}
