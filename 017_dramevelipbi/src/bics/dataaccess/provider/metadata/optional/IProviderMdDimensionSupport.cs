/*
 * An object implementing this returns its IProviderMdDimension through a single getter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdDimensionSupport
	{
		IProviderMdDimension getMdDimension();
	}
}
