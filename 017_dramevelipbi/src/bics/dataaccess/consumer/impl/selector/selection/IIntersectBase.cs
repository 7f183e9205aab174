using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{

  using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;

  using IIntersect = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.IIntersect;

  using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;

  using IOException = java.io.IOException;


  using IProviderIntersect = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderIntersect;

  using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;

  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;

  using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

  using OutputStream = java.io.OutputStream;



  /// <summary>
  /// IntersectBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.IIntersect" })]
  public interface IIntersectBase : IIntersect, IComponent
  {
    /// <summary>
    /// setupIntersect </summary>
    void setupIntersect(ISessionAnchor isa, IInfoObjectBase iiob, IProviderIntersect ipi);
  }
}
