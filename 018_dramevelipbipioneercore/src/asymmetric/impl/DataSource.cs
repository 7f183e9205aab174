/*
 * Identifies a data source by its alias and may hold the resolved data provider behind it. A
 * source is resolved exactly when a provider is set. Invalidate clears the provider but keeps the
 * alias, so the source still compares equal and can be resolved again through DataProvider.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class DataSource : DataSourceBase, IDataSource, IResolvable, IResolvableDataProvider, IResolvableQueryView, IInvalidateable
	{
		private string _alias;
		private ICrDataProvider _dataProvider;

		public DataSource(string alias)
		{
			_alias = alias;
		}

		public DataSource(ICrDataProvider dataProvider)
		{
			_dataProvider = dataProvider;
			// The alias is taken from the provider's key, so a resolved source equals an
			// alias-only one built with the same key string.
			_alias = _dataProvider.Key.StringValue;
		}

		public override string Alias
		{
			get
			{
				return _alias;
			}
		}

		public bool IsResolved
		{
			get
			{
				return _dataProvider != null;
			}
		}

		public ICrDataProvider DataProvider
		{
			get
			{
				return _dataProvider;
			}
			set
			{
				_dataProvider = value;
			}
		}

        public IQueryView BicsQueryView {
            get
            {
                // Gives null when unresolved or when the provider has no CrQueryView.
                if (_dataProvider == null || _dataProvider.CrQueryView == null)
				{
                    return null;
				}
                return _dataProvider.CrQueryView.QueryView;
            }
        }

		public void Invalidate()
		{
			_dataProvider = null;
		}
	}
}
