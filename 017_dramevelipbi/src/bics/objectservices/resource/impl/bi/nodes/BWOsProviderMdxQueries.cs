/*
 * Lists the query cubes of an RFC-backed system as children of a folder node. When the leaf filter
 * asks for queries, or is null or empty, it runs the cube-listing function for query cubes and
 * builds one query node per returned row. Otherwise it returns null.
 */
using java;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	public class BWOsProviderMdxQueries : OsProviderNode
	{
		private IRfcProxy m_rfcProxy;

		private const string MDPROVIDER_GET_CUBES = "BAPI_MDPROVIDER_GET_CUBES";

		public BWOsProviderMdxQueries(IApplicationBase application, IRfcProxy rfcProxy) : base(application)
		{
			this.m_rfcProxy = rfcProxy;
		}

		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
		{
			IRfcFunction rfcFunction = this.m_rfcProxy.createFunctionWithoutGracefulFailure(MDPROVIDER_GET_CUBES);
			int queriesRequested = 0;
			if (leafTypes != null && leafTypes.Length != 0)
			{
				OsNodeType[] array = leafTypes;
				int count = array.Length;
				for (int i = 0; i < count; i++)
				{
					OsNodeType osNodeType = array[i];
					// Compares references, so only that exact leaf-type instance counts as a
					// request for queries.
					if ((object)osNodeType == (object)OsNodeTypeLeaf.QUERY)
					{
						queriesRequested = 1;
						break;
					}
				}
			}
			else
			{
				queriesRequested = 1;
			}
			if (queriesRequested == 0)
			{
				// Callers get null here, not an empty array.
				return null;
			}
			rfcFunction.getImportingParameters().@set("CUBE_TYPE", "QUERY CUBE");
			rfcFunction.execute();
			IRfcTable table = rfcFunction.getTablesParameters().getTable("CUBES");
			BWOsProviderMdxQuery[] children = new BWOsProviderMdxQuery[((java.util.List)table).size()];
			// The table is read through a row cursor, so it must start on the first row and
			// advance once per child.
			table.firstRow();
			int index = 0;
			while (index < children.Length)
			{
				// Cube names carry the catalog name and one separator character, for example
				// catalog "C1" and cube "C1/Q7" give start 3 and name "Q7".
				int start = ((IRfcStructure)table).getString("CAT_NAM").Length + 1;
				string cubeName = ((IRfcStructure)table).getString("CUBE_NAM").Substring(start);
				string description = ((IRfcStructure)table).getString("DSCRPTN");
				children[index] = new BWOsProviderMdxQuery(this.getApplicationBase(), cubeName, description);
				table.nextRow();
				index++;
			}
			return children;
		}

		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			// The display mode is ignored.
			return this.getProviderChildren(leafTypes);
		}

		public override OsNodeType getType()
		{
			return OsNodeTypeTopLevel.SYS_MDX_QUERIES_TOPLEVEL;
		}

		public override bool isFolder()
		{
			return true;
		}
	}
}
