using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;

  /// <summary>
  /// SelectionQueryView
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelectionMulti" })]
  public interface ISelectionQueryView : ISelectionMulti
  {
    /// <summary>
    /// Return the query view </summary>
    /// <returns> query view </returns>
    IQueryView getQueryView();
  }

}
