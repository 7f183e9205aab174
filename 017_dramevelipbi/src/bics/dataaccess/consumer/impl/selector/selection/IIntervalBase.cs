using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
  using IInterval = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval;

  using IProviderInterval = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval;


  /// <summary>
  /// IntervalBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase" })]
  public interface IIntervalBase : IInterval, IComponentBase
  {
    /// <summary>
    /// setupInterval </summary>
    void setupInterval(IInfoObjectBase iiob, IProviderInterval ipi);

  }

}
