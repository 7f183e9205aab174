/*
 * Lets an object hand out its IProviderMdBusinessObjectContext through a single getter, with no
 * setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdBusinessObjectContextSupport
	{
		IProviderMdBusinessObjectContext getBusinessObjectContext();
	}
}
