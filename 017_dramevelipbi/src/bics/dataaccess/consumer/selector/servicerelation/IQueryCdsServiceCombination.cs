/*
 * Holds one combination of query name, Cds view name and service name, each read as a string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	public interface IQueryCdsServiceCombination
	{
		string getQueryName();
		string getCdsviewName();
		string getServiceName();
	}
}
