using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
  using ISourceConfiguration = dramevel.ip.bi.bics.dataaccess.consumer.km.source.ISourceConfiguration;

  using BIKmBaseException = dramevel.ip.bi.km.@base.BIKmBaseException;

  /// <summary>
  /// DocumentSelector
  /// </summary>
  public interface IDocumentSelector
  {
    /// <summary>
    /// Get the source config </summary>
    /// <returns> source config </returns>
    ISourceConfiguration getSourceConfiguration();


    /// <summary>
    /// Returns the ISelection </summary>
    /// <returns> selection </returns>
    ISelection getSelection();


    /// <summary>
    /// Sets the selection </summary>
    /// <param name="is"> </param>
    void setSelection(ISelection @is);


    /// <summary>
    /// Returns the resource list
    /// </summary>
    /// <returns> resource list </returns>
    /// <exception cref="BIKmBaseException"> if an error occurs. </exception>
    [Throws("dramevel.ip.bi.km.base.BIKmBaseException")]
    IBIResourceList getDocumentList();
  }

}
