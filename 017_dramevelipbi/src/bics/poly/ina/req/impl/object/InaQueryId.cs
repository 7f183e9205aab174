/*
 * Adapts a poly query id to the IInaQueryId interface. Each getter forwards to the wrapped
 * IPolyQueryId on every call, with no caching. The query object name comes from the plain id, the
 * schema name from the fully qualified id and the instance id from the connection id.
 */
using System;

using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class InaQueryId : java.lang.Object, IInaQueryId
	{
		[LineNumberTable(new byte[] { 159, 152, 104, 103 })]
		public InaQueryId(IPolyQueryId queryId)
		{
			this.queryId = queryId;
		}

		[LineNumberTable(16)]
		public string getQueryObjectName()
		{
			return this.queryId.getId();
		}

		[LineNumberTable(21)]
		public string getSchemaName()
		{
			// The schema name is taken from the fully qualified id, not from a separate schema
			// value.
			return this.queryId.getFullyQualifiedId();
		}

		[LineNumberTable(26)]
		public string getInstancId()
		{
			return this.queryId.getConnectionId();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyQueryId queryId;
	}
}
