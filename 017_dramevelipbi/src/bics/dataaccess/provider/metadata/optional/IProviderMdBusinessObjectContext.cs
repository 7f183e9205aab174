/*
 * Read-only string accessors for a business object's name and namespace, its node's name and
 * namespace, its CCTS name and namespace, and a navigation system alias.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdBusinessObjectContext
	{
		string getName();
		
		string getNamespace();
		
		string getNodeName();
		
		string getNodeNamespace();
		
		string getCCTSName();
		
		string getCCTSNamespace();
		
		string getObjectBasedNavigationSystemAlias();
	}
}
