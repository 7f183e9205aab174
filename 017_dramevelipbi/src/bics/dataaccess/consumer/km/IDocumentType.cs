using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
  /// <summary>
  /// DocumentType
  /// </summary>
  public interface IDocumentType 
  {
    /// <summary>
    /// Returns the type, for example "PDF" for an empty document. </summary>
    /// <returns> the document type </returns>
    string getStringRepresentation();


    /// <summary>
    /// Check if the document type is empty
    /// </summary>
    bool isEmpty();

  }

}
