/*
 * Picks a data source, or a planning object for a given planning system, object type and
 * application; both data source flags default to false.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.ui
{
	public interface IDataSourceSelector
	{
		IDataSourceInfo GetDataSourceInfo(bool formulaMode = false, bool openDsMode = false);

		CoPlanningObjectInfo GetPlanningObjectInfo(ISystemInfo lPlanningSystem, CoePlanningObjectType planningObjectType, CrModelApplication modelApplication);
	}
}
