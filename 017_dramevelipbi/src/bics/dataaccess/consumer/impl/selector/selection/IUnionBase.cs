using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
  using IUnion = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.IUnion;

  using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;

  using IOException = java.io.IOException;

  using IProviderUnion = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderUnion;

  using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;

  using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;

  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;

  using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

  using OutputStream = java.io.OutputStream;



  /// <summary>
  /// UnionBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.IUnion" })]
  public interface IUnionBase : IUnion, IComponent
  {
    /// <summary>
    /// setupUnion </summary>
    void setupUnion(ISessionAnchor isa, IInfoObjectBase iiob, IProviderUnion ipu);
  }

}
