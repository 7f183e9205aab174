/*
 * Result set over CSV records that holds a plain relational record set and can also hold a
 * hierarchical one. Once hierarchical records are set, getRecords and the interface view return
 * them instead. getState reports on whichever set getRecords returns.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
	public class CSVRelationalResultSet : EventSource, IResultSet
	{
		private CSVRelationalRecords records;

		private ISessionAnchor application;

		private CSVHierarchicalRecords hierarchicalRecords;

		public virtual CSVRelationalRecords getRecords()
		{
			if (hierarchicalRecords != null)
			{
				return hierarchicalRecords;
			}
			return records;
		}

		public CSVRelationalResultSet(ISessionAnchor application, CSVRelationalRecords records)
		{
			this.records = records;
			this.application = application;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return application;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState()
		{
			// Having no records counts as no data. Otherwise data is available only while
			// hasNextRecord on the chosen records returns true.
			if (getRecords() == null)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
			}
			if (getRecords().hasNextRecord())
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
		}

		public virtual CSVHierarchicalRecords getHierarchicalRecords()
		{
			return hierarchicalRecords;
		}

		public virtual void setHierarchicalRecords(CSVHierarchicalRecords hierarchicalRecords)
		{
			this.hierarchicalRecords = hierarchicalRecords;
		}

		IRecords IResultSet.getRecords()
		{
			return getRecords();
		}
	}
}
