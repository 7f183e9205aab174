/*
 * Singleton that builds the outer JSON of a BW request. It makes a data source object from the
 * query id and a capabilities object from the given set. Both are then wrapped under a root key
 * chosen by the caller.
 */
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.@object;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using java.util;

namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{
	/// <summary>
	/// Builds the common frame of a BW request: { root: { Capabilities, DataSource } }. The data
	/// source names the query, and the dimension when one is given; callers add the rest.
	/// </summary>
	public sealed class BwJsonFactoryBase : java.lang.Object
	{
		public static readonly BwJsonFactoryBase INSTANCE = new BwJsonFactoryBase();

		private BwJsonFactoryBase()
		{
		}

		public IJsonObject newScaffold(string root, IPolyQueryId queryId, Set capabilities)
		{
			// Passing null as the dimension leaves DimensionName out of the data source.
			return newScaffold(root, queryId, capabilities, null);
		}

		public IJsonObject newScaffold(string root, IPolyQueryId queryId, Set capabilities, string dimensionName)
		{
			IInaQueryId inaQueryId = new InaQueryId(queryId);
			IJsonObject dataSource = InaReqJsonServiceFactory.newJsonObject();
			dataSource.put("ObjectName", inaQueryId.getQueryObjectName());
			dataSource.put("SchemaName", inaQueryId.getSchemaName());
			// InstanceId is written only when the query id has one; ObjectName and SchemaName are
			// written every time.
			if (inaQueryId.getInstancId() != null)
			{
				dataSource.put("InstanceId", inaQueryId.getInstancId());
			}
			if (dimensionName != null)
			{
				dataSource.put("DimensionName", dimensionName);
			}
			IJsonObject body = InaReqJsonServiceFactory.newJsonObject();
			body.put("Capabilities", InaReqFactoryCapabilities.INSTANCE.newJson(capabilities));
			// The data source key comes from the InA conventions, not from a literal in this code.
			body.put(InaConventionsDataSource.getInstance().getJsonName(), dataSource);
			IJsonObject scaffold = InaReqJsonServiceFactory.newJsonObject();
			// For root R the result is { R: { "Capabilities": ..., <data source key>: {
			// "ObjectName", "SchemaName", ... } } }.
			scaffold.put(root, body);
			return scaffold;
		}
	}
}
