using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
  /// <summary>
  /// DocumentsEnabled
  /// </summary>
  public interface IDocumentsEnabled
  {
    /// <summary>
    /// Returns true if documents are available
    /// </summary>
    bool hasDocuments();


    /// <summary>
    /// Returns the documents
    /// </summary>
    IBIResourceList getDocuments();
  }

}
