using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
  using ICartesianProduct = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct;

  using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;

  using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;

  using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;

  using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;

  using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;


  using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;

  using IObject = dramevel.ip.bi.@base.application.@base.IObject;

  using IProviderCartesianProduct = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;

  using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;

  using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;

  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;

  using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

  using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

  using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;

  using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;



  using OutputStream = java.io.OutputStream;



  /// <summary>
  /// CartesianProductBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct", "dramevel.ip.bi.base.service.xml.IStateDomWriter", "dramevel.ip.bi.base.service.xml.IStateDomReader", "dramevel.ip.bi.base.application.base.IModifiableListBase" })]
  [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ICartesianProduct;Lcom/sap/ip/bi/base/service/xml/IStateDomWriter;Lcom/sap/ip/bi/base/service/xml/IStateDomReader;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;")]
  public interface ICartesianProductBase : ICartesianProduct, ISelectionComponent, IStateDomWriter, IStateDomReader, IModifiableListBase
  {

    /// <summary>
    /// setupCartesianProduct </summary>
    void setupCartesianProduct(ISelectorBase isb, IProviderCartesianProduct ipcp);


    /// <summary>
    /// getProviderComponent </summary>
    IProviderCartesianProduct getProviderComponent();


    /// <summary>
    /// Synchronize from RSI
    /// </summary>
    void synchronizeFromProvider();

  }

}
