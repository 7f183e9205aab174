/*
 * Grouping element keyed by an attribute name, held through a setter and a getter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderGroupingAttribute : IProviderGroupingElement
	{
		void setAttributeName(string s);
		
		string getAttributeName();
	}
}
