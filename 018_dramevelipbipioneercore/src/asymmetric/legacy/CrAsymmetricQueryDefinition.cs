/*
 * Holds one asymmetric query: its data points, type, source data provider key and data source. It
 * also holds the executed flag and the query view state hash, which CrAsymmetricQueryPlan.Execute
 * sets.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
	public class CrAsymmetricQueryDefinition
	{
		private List<IDataPoint> _dataPoints = new List<IDataPoint>();
		private IDataSource _dataSource;
		public string SourceDataProviderKey { get; set; }

		public CrAsymmetricQueryType Type { get; set; }

		/// <summary>
		/// Returns the live list, so callers add data points through it.
		/// </summary>
		public ICollection<IDataPoint> DataPointDefinitions
		{
			get
			{
				return _dataPoints;
			}
		}

		internal bool Executed { get; set; }

		internal int QueryViewStateHash { get; set; }

		internal IDataSource DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource = value;
			}
		}
	}
}
