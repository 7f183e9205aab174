/*
 * Groups one query name and one Cds view name with a list of service name strings, and returns the
 * single IQueryCdsServiceCombination for a given service name.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	public interface IQueryCdsServiceCombinations
	{
		string getQueryName();
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getServiceNames();
		string getCdsviewName();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation.IQueryCdsServiceCombination getQueryCdsServiceCombination(string s);
	}
}
