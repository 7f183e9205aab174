/*
 * Pairs a read-only IProviderQvCharacteristic and a read-only focus-member list with three
 * settings: an int hierarchy drill level and two boolean flags. Each setting has a getter and a
 * setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDetailAccessCharacteristicContext
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getCharacteristic();

		global::java.util.List getFocusMembers();

		bool omitResultAndFocusNodes();

		int getHierarchyDrillLevel();

		bool applyConditions();

		void setHierarchyDrillLevel(int i);

		void setOmitResultAndFocusNodes(bool b);

		void setApplyConditions(bool b);
	}
}
