using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
  using IInterval = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval;

  using IProviderInterval = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval;


  /// <summary>
  /// RangeBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase" })]
  public interface IRangeBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange, IComponentBase
  {
    /// <summary>
    /// setupRange </summary>
    void setupRange(IInfoObjectBase iiob, IProviderInterval ipi);

  }

}
