/*
 * Single flag telling whether symmetric drill is supported.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisSymmetricDrillSupport
	{
		bool supportsSymmetricDrill();
	}
}
