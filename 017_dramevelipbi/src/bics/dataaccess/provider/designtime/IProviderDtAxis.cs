/*
 * Describes one design-time query axis: its name, hierarchy and drill-level settings, zero
 * suppression, result position and the characteristics placed on it.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	public interface IProviderDtAxis
	{
		Axis getName();

		bool isHierarchyActive();

		int getHierarchyDrillLevel();

		ZeroSuppressionMode getZeroSuppressionMode();

		Alignment getResultPosition();

		IProviderDtCharacteristic[] getCharacteristics();
	}

}
