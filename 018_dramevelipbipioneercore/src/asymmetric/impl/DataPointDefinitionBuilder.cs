/*
 * Collects a data source, a measure and filters, given either as plain strings or as resolved
 * objects, and GetResult packs them into a new DataPointDefinition. Calling AddDataSource or
 * AddMeasure again replaces the earlier value, while each AddFilter call appends a filter.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	public class DataPointDefinitionBuilder
	{
		private ICollection<IFilter> _filters = new List<IFilter>();
		private IDataSource _dataSource;
		private IMeasure _measure;
		public void AddDataSource(string dataSourceAlias)
		{
			_dataSource = new DataSource(dataSourceAlias);
		}

		/// <summary>
		/// Reads the array two entries at a time as dimension and member, and gives each filter the
		/// presentation "key". An odd length makes the second read run past the end, which throws
		/// IndexOutOfRangeException.
		/// </summary>
		internal void AddFilterPairs(string[] filterPairs)
		{
			for (int i = 0; i < filterPairs.Length;)
			{
				_filters.Add(new Filter(filterPairs[i++], filterPairs[i++], "key"));
			}
		}

		public void AddMeasure(string structureMemberKey)
		{
			_measure = new Measure(structureMemberKey);
		}

		public void AddFilter(ICharacteristicMember bicsMember)
		{
			_filters.Add(new Filter(bicsMember));
		}

		public IDataPointDefinition GetResult()
		{
			return new DataPointDefinition()
			{
				DataSource = this._dataSource,
				Measure = this._measure,
				Filters = this._filters
			};
		}

        public void AddDataSource(ICrDataProvider dataProvider)
        {
            _dataSource = new DataSource(dataProvider);
        }

        internal void AddMeasure(IStructureMember bicsStructureMember)
        {
            _measure = new Measure(bicsStructureMember);
        }

        public void AddFilter(string dimension, string member, string presentation)
        {
            // A filter with a null or empty member is skipped without notice.
            if(string.IsNullOrEmpty(member))
            {
                return;
			}
            _filters.Add(new Filter(dimension, member, presentation));
        }

		public void AddFilter(ISelection selection)
		{
			// A null selection adds nothing.
			if (selection == null)
			{
                return;
			}
			_filters.Add(new SelectionFilter(selection));
		}
	}
}
