using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using IKVM.Attributes;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	/// <summary>
	/// The first grid of an analytics reply, read as a result: its state, its axes and its cells.
	/// A reply without a measure structure holds members only.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse" })]
	public class InaResultResponse : java.lang.Object, IConnResultResponse
	{
		private const string SOURCES_WITH_DUPLICATED_MEASURES = "SourcesWithDuplicatedMeasures";

		protected internal readonly IJsonObject grid;

		private readonly string measureStructureId;

		public InaResultResponse(IJsonObject response, string measureStructureId)
		{
			this.grid = response.getJSONArray(InaConventionsResponse.GRIDS).getJSONObject(0);
			this.measureStructureId = measureStructureId;
		}

		// State 4 means the size limit was exceeded, 1 and 2 that there is no data and 3 that the
		// query cannot be read; a missing or other state means data is available.
		public virtual PolyResultSetState getState()
		{
			if (!grid.has(InaConventionsResponse.RESULT_SET_STATE))
			{
				return PolyResultSetState.DATA_AVAILABLE;
			}
			switch (grid.getInt(InaConventionsResponse.RESULT_SET_STATE))
			{
				case 1:
				case 2:
					return PolyResultSetState.NO_DATA_AVAILABLE;
				case 3:
					return PolyResultSetState.ERROR;
				case 4:
					return PolyResultSetState.SIZE_LIMIT_EXCEEDED;
				default:
					return PolyResultSetState.DATA_AVAILABLE;
			}
		}

		public virtual IConnRsAxis getAxis(PolyAxis axis)
		{
			IJsonObject axisJson = grid.getJSONArray(InaConventionsResponse.AXES).getJSONObjectWithEntry(InaConventionsResponse.NAME, axis.name());
			return new InaRsAxis(axisJson, measureStructureId, measureStructureId == null);
		}

		public virtual IConnDataValueAxis getDataAxis()
		{
			return new InaDataValueAxis(grid);
		}

		// The ids listed in the reply are resolved through the given factory, in reply order.
		[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnQueryIdFactory;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;")]
		public virtual List getSourcesWithDuplicatedMeasures(IConnQueryIdFactory queryIdFactory)
		{
			if (!grid.has(SOURCES_WITH_DUPLICATED_MEASURES))
			{
				return Collections.emptyList();
			}
			IJsonArray ids = grid.getJSONArray(SOURCES_WITH_DUPLICATED_MEASURES);
			ArrayList sources = new ArrayList(ids.length());
			for (int i = 0; i < ids.length(); i++)
			{
				sources.add(queryIdFactory.getId(ids.getString(i)));
			}
			return sources;
		}
	}

	/// <summary>
	/// A result whose rows hold one dimension; its name identifies the dimension the reply is
	/// for.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponseWithDimensionId" })]
	public class InaResultResponseWithDimensionId : InaResultResponse, IConnResultResponseWithDimensionId
	{
		public InaResultResponseWithDimensionId(IJsonObject response, string measureStructureId) : base(response, measureStructureId)
		{
		}

		public virtual string getDimensionId()
		{
			IJsonObject rows = grid.getJSONArray(InaConventionsResponse.AXES).getJSONObjectWithEntry(InaConventionsResponse.NAME, InaConventionsResponse.ROWS);
			return rows.getJSONArray(InaConventionsResponse.DIMENSIONS).getJSONObject(0).getString(InaConventionsResponse.NAME);
		}
	}
}
