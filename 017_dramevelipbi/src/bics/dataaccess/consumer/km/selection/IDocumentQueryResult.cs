using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  /// <summary>
  /// DocumentQueryResult
  /// </summary>
  public interface IDocumentQueryResult
  {
    /// <summary>
    /// Returns additional properties for the document query result.
    /// </summary>
    /// <returns> additional properties for the document query result </returns>
    IDocumentQueryProperties getDocumentQueryProperties();


    /// <summary>
    /// Returns the resource list containing the documents in the document query
    /// result
    /// </summary>
    /// <returns> resource list containing the documents in the document query result
    ///  </returns>
    IBIResourceList getResourceList();


    /// <summary>
    /// Create a copy with different properties </summary>
    /// <param name="idqp"> new properties </param>
    /// <returns> copy </returns>
    IDocumentQueryResult copy(IDocumentQueryProperties idqp);

  }

}
