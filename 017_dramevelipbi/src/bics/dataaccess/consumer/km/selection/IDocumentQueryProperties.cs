using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using Set = java.util.Set;

  /// <summary>
  /// DocumentQueryProperties
  /// </summary>
  public interface IDocumentQueryProperties
  {
    /// <summary>
    /// Returns true if the document query result contains all data pending to the
    /// query expression. false if the document query result was delimited, e.g.
    /// {@link #mayReturnTooSpecificDocuments()} or
    /// {@link #getUnexactCharacteristicNames()}
    /// </summary>
    /// <returns> true if the query result is exact </returns>
    bool isExact();


    /// <summary>
    /// Indicates whether the document query result may contain results that must
    /// not be assigned to the query. That's the case if addtional results are
    /// returned no matter what parts of the query expression are requested e.g.
    /// the document query result contains also results for other queries or other
    /// infoprovider.
    /// </summary>
    /// <returns> true if the selection might be too big </returns>
    bool mayReturnTooSpecificDocuments();


    /// <summary>
    /// Returns a set of characteristic names for which the document query result
    /// might deliver too small selections:
    /// 
    /// The characteristic names in the set denote possible restrictions with
    /// respect to the characteristic values of the ICharacteristicContainers
    /// contained in the document query result.
    /// 
    /// This can e.g. be relevant if the document query result contains hierarchy
    /// nodes and some document only apply for the full subtrees but not for the
    /// single nodes.
    /// 
    /// Then the characteristic Set contains the characteristic of the
    /// corresponding hierarchy nodes.
    /// 
    /// Example for one characteristic and e.g. the restriction on countries and
    /// continents: - {continent europe} will be countries germany, france (a set
    /// of selection parts) - {germany}, {france} will be characteristic values of
    /// the result - The Set of effected characteristics will contain the countries
    /// </summary>
    /// <returns> a Set of effected characteristics. </returns>
    Set getUnexactCharacteristicNames();


    /// <summary>
    /// Returns the query expression of the document selection
    /// </summary>
    /// <returns> query expression </returns>
    object getQueryExpression();


    /// <summary>
    /// Returns the infoprovider name of the document selection
    /// </summary>
    /// <returns> infoprovider name </returns>
    string getInfoProvName();


    /// <summary>
    /// Returns the query name of the document selection
    /// </summary>
    /// <returns> query name </returns>
    string getQueryName();
  }

}
