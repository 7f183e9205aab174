/*
 * Caches per-refresh state for one data cell cursor over a BW provider result set. The constructor
 * binds the result set, refreshData pulls a fresh data cell accessor and the column tuple count,
 * and destroy drops the cell settings. The accessor index field is set to -1 at all three points.
 */
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor
{
	public partial class BWProviderRsDataCellMx : ProviderRsDataCellMx
	{
		protected internal BWProviderRsDataCellMx(BWProviderResultSetMx resultSet)
		{
			this.m_resultSetMx = resultSet;
			this.m_statefullDataElementAccessorIndex = -1;
		}
		
		
		public override void refreshData()
		{
			this.m_dataCellAccessor = this.m_resultSetMx.getDataCellAccessor();
			// Cached here so later reads use the column count of the refreshed result rather than
			// a stale one.
			this.m_tupleCountColumns = this.getDataCell().getResultSet().getColumnsAxis().getTuplesCount();
			this.m_statefullDataElementAccessorIndex = -1;
		}
		
		
		public override void destroy()
		{
			this.m_dataCellSettings = null;
			this.m_settingsId = -1;
			this.m_statefullDataElementAccessorIndex = -1;
		}
		
		private readonly BWProviderResultSetMx m_resultSetMx;
		
		
		private int m_statefullDataElementAccessorIndex;
		
		
		private DataCellAccessor m_dataCellAccessor;
		
		
		private int m_tupleCountColumns;
		
		
		private ProviderRsDataCellSettings m_dataCellSettings;
		
		
		private int m_settingsId;
	}
}
