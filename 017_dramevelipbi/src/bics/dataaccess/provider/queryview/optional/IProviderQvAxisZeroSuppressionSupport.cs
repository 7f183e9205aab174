/*
 * Zero suppression on an axis, as a flag with getter and setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisZeroSuppressionSupport
	{
		bool hasZeroSuppression();
		
		void setZeroSuppression(bool b);
	}
}
