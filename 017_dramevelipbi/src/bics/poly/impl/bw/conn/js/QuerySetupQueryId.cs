/*
 * An IPolyQueryId that holds the query id and connection id produced during query setup, together
 * with the dispatcher that made it. getId and getFullyQualifiedId return the same query id.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.resource;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	internal sealed class QuerySetupQueryId : java.lang.Object, IPolyQueryId
	{
		internal BwJsDispatcher dispatcher;

		private string queryId;

		private string connectionId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QuerySetupQueryId(BwJsDispatcher dispatcher, string queryId, string connectionId)
		{
			this.dispatcher = dispatcher;
			this.queryId = queryId;
			this.connectionId = connectionId;
		}

		public string getId()
		{
			return queryId;
		}

		/// <summary>
		/// The fully qualified id is the plain query id, with no connection id added.
		/// </summary>
		public string getFullyQualifiedId()
		{
			return queryId;
		}

		public string getConnectionId()
		{
			return connectionId;
		}
	}
}
