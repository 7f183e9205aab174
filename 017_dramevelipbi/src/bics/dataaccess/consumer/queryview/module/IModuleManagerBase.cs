/*
 * Coordinates query-view modules. Once bound to a query view by setQueryView, it serializes and
 * deserializes modules through DOM writers and readers. It also counts operations per
 * characteristic, for scaling and for empty handling, resolves virtual members by string, and
 * hands out the table design manager. Two notify methods signal changes to the planning line count
 * and to settings.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module
{
	public interface IModuleManagerBase
	{
		void notifyPlanningLineCountChanged();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual getVirtualMember(string s);

		bool hasModules();

		void serialize(global::dramevel.ip.bi.@base.service.xml.IDomWriter idw);

		void deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader idr);

		void setQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);

		int numberOfOperations(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc, bool b);

		int numberOfOperations_Scaling(bool b);

		int numberOfOperations_Empty(bool b);

		void notifySettingsChanged();

		bool isTurboModeEnabled();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager getTableDesignManager();
	}
}
