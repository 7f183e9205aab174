using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IInfoProvider = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IInfoProvider;
  using IQuery = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IQuery;
  using ICartesianProduct = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct;


  /// <summary>
  /// SelectionMulti
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelection" })]
  public interface ISelectionMulti : ISelection
  {
    /// <summary>
    /// Returns the infoprovider for this multi dimensional selection </summary>
    /// <returns> infoprovider </returns>
    IInfoProvider getInfoProvider();


    /// <summary>
    /// Returns the query for this multi dimensional selection </summary>
    /// <returns> query </returns>
    IQuery getQuery();


    /// <summary>
    /// Returns true if the cartesian product is defined </summary>
    /// <returns> true if the cartesian product is defined </returns>
    bool isCartesianProduct();


    /// <summary>
    /// Returns the cartesian product defined by this selection </summary>
    /// <returns> cartesian product </returns>
    ICartesianProduct getCartesianProduct();


    /// <summary>
    /// Returns the key figures of the query </summary>
    /// <returns> key figures </returns>
    java.util.List getKeyfigures();

  }

}
