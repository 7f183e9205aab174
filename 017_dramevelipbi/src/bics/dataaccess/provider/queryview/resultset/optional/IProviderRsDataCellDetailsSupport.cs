/*
 * Declares a boolean presence check and three int getters, for precision, decimal places and
 * scaling factor.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataCellDetailsSupport
	{
		bool hasDataCellDetails();

		int getNumericalPrecision();

		int getDefaultDecimalPlaces();

		int getDefaultScalingFactor();
	}
}
