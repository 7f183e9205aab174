using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using Set = java.util.Set;

  /// <summary>
  /// DocumentContainer
  /// </summary>
  public interface IDocumentContainer
  {
    /// <summary>
    /// Returns all documents in this selector.
    /// </summary>
    /// <returns> Resource List containing all documents in this selector. </returns>
    IBIResourceList getAllDocuments();


    /// <summary>
    /// Returns the documents specific to the passed IDocumentEnabled.
    /// </summary>
    /// <param name="ide"> </param>
    /// <returns> A List containing all documents specific to <code>ide</code>
    ///         . </returns>
    IBIResourceList getDocuments(IDocumentsEnabled ide);


    /// <summary>
    /// Returns true if there is at least one document specific to the passed
    /// IDocumentEnabled.
    /// </summary>
    /// <param name="ide"> </param>
    /// <returns> true if there is at least one document specific to
    ///         <code>ide</code> </returns>
    bool hasDocuments(IDocumentsEnabled ide);


    /// <summary>
    /// Returns a Set of all instances of IDocumentEnabled for which specific
    /// documents may exist.
    /// </summary>
    /// <returns> Set of all the IDocumentEnabled instances in this selector. </returns>
    Set getDocumentEnabledInstances();

  }

}
