/*
 * Chooses how names are resolved against a data source. It needs the data source's query view
 * wrapper and returns null without one. It picks the member-grid resolver only for a query view
 * with at most one structure and no characteristic with an assigned hierarchy on a BW or HANA
 * system, and the advanced resolver otherwise.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.asymmetric.membergrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
	public class ResolverFactory
	{
		private readonly IBicsBasedMessenger _messenger;

		public ResolverFactory(IBicsBasedMessenger messenger)
		{
			_messenger = messenger;
		}

		public IResolver Create(IDataSource dataSource) {
			IQueryView queryView = null;
			CrQueryView crQueryView = null;

			// Only a DataSource exposes the query views; any other IDataSource leaves both null
			// and leads to a null result.
			var codataSource = dataSource as DataSource;
			if (codataSource != null) {
				queryView = codataSource.BicsQueryView;
				crQueryView = (codataSource.DataProvider != null) ? codataSource.DataProvider.CrQueryView : null;
			}

			if (crQueryView == null) {
				return null;
			}

		    return UseMemberGrid(crQueryView) ? new MemberGridBasedResolver(new MemberGridFactory(queryView), _messenger) : new AdvancedResolver(queryView, _messenger);
		}

		private static bool UseMemberGrid(CrQueryView aoQueryView)
		{
			// A query view with no structure also passes this check.
			if (HasMoreThanOneStructures(aoQueryView)) return false; //member grid only handles a single structure
			if (HasCharacteristicsWithHierarchies(aoQueryView)) return false; //member grid does not handle hierarchies

			var systemType = aoQueryView.DataProvider.DataSourceInfo.SystemInfo.SystemType;
			// The system type is read only after both structural checks pass.
			return IsBW(systemType) || IsHANA(systemType);
		}

		private static bool HasCharacteristicsWithHierarchies(CrQueryView aoQueryView)
		{
			var characteristics = aoQueryView.QueryView.getCharacteristicsExt();
			var characteristicsIterator = characteristics.iterator();
			while (characteristicsIterator.hasNext())
			{
				var qvChar = characteristicsIterator.next() as IQvCharacteristic;
				if (qvChar.isHierarchyAssigned()) return true;
			}

			return false;
		}

		private static bool HasMoreThanOneStructures(CrQueryView aoQueryView)
		{
			var structures = aoQueryView.QueryView.getStructures();
			return structures.size() > 1;
		}

		private static bool IsBW(SystemType systemType)
		{
			return SystemInfoCreator.IsBwSystem(systemType);
		}

		private static bool IsHANA(SystemType systemType)
		{
			return systemType == SystemType.HANA_SYSTEM;
		}
	}
}
