/*
 * Stores a list of IQueryCdsServiceCombinations under a query name, looks up one
 * IQueryCdsServiceCombination by two strings, and checks by one string whether a relation exists.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	public interface IQueryServiceRelationInternal
	{
		/// <summary>
		/// The Signature attribute records the list's element type as IQueryCdsServiceCombinations.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;)V")]
		void setQuerynameServices(string s, java.util.List l);
		dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation.IQueryCdsServiceCombination getQueryCdsServiceRelation(string s1, string s2);
		bool hasQueryCdsServiceRelation(string s);
	}
}
