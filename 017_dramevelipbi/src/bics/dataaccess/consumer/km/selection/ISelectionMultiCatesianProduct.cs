using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IInfoProvider = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IInfoProvider;
  using IQuery = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IQuery;
  using ICartesianProduct = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct;

  /// <summary>
  /// SelectionMultiCatesianProduct
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelectionMulti" })]
  public interface ISelectionMultiCatesianProduct : ISelectionMulti
  {
    /// <summary>
    /// Set the infoprovider </summary>
    /// <param name="iip"> infoprovider </param>
    void setInfoProvider(IInfoProvider iip);


    /// <summary>
    /// Set the query </summary>
    /// <param name="iq"> query </param>
    void setQuery(IQuery iq);
  }

}
