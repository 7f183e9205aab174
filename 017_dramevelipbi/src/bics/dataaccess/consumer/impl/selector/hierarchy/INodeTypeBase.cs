using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
  using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;

  using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;

  using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;

  using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;

  using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;

  using IMdAttributeContainer = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer;

  using IMdInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject;

  using INodeType = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType;

  using IObject = dramevel.ip.bi.@base.application.@base.IObject;

  using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;

  using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;


  /// <summary>
  /// NodeType
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase" })]
  public interface INodeTypeBase : INodeType, IDocumentsEnabled, IInfoObjectBase
  {

    /// <summary>
    /// getMember
    /// </summary>
    ICharacteristicMember getMember(IProviderInfoObjectMember ipiom);


    /// <summary>
    /// setup
    /// </summary>
    void setupNodeType(IHierarchyBase ihb, IProviderNodeType ipnt);
  }

}
