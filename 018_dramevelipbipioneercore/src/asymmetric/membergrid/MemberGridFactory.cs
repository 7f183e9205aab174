using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.asymmetric.membergrid
{
	/// <summary>
	/// Creates data grid headers and lines for member grid resolving; the member grid is built
	/// over the query view it holds.
	/// </summary>
	internal class MemberGridFactory : IMemberGridFactory
	{
		private IQueryView _queryView;

		public MemberGridFactory(IQueryView queryView)
		{
			_queryView = queryView;
		}

		public IMemberGrid CreateMemberGrid()
		{
			return new MemberGrid(_queryView);
		}

		public IDataGridHeader CreateDataGridHeader(IDataGrid dataGrid,
			IQvCharacteristic qvCharacteristic, Presentation presentation)
		{
			return new DataGridHeader(dataGrid, qvCharacteristic, presentation);
		}

		public IDataGridLine CreateDataGridLine(IDataGrid dataGrid,
			string[] rowValues)
		{
			return new DataGridLine(dataGrid, rowValues);
		}
	}
}
