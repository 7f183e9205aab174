using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{

  using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;

  using IComponentStateDomReader = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentStateDomReader;

  using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;

  using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;

  using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;

  using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;


  using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;

  using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;

  using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;

  using IObject = dramevel.ip.bi.@base.application.@base.IObject;

  using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;

  using IOException = java.io.IOException;

  using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;

  using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;

  using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;

  using ISelOptLine = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine;

  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;

  using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

  using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

  using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;


  using OutputStream = java.io.OutputStream;



  /// <summary>
  /// IComponentListBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList", "dramevel.ip.bi.base.application.base.IModifiableListBase", "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.base.service.xml.IStateDomWriter", "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentStateDomReader", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
  [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/base/application/base/IObject;Lcom/sap/ip/bi/base/service/xml/IStateDomWriter;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentStateDomReader;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IObjectProviderAccess;")]
  public interface IComponentListBase : IComponentList, IModifiableListBase, IObject, IStateDomWriter, IComponentStateDomReader, IObjectProviderAccess
  {
    /// <summary>
    /// getProviderComponentList
    /// </summary>
    IProviderComponentList getProviderComponentList();


    /// <summary>
    /// setup
    /// </summary>
    void setup(ISessionAnchor isa, IInfoObjectBase iiob, IProviderComponentList ipcl);


    /// <summary>
    /// Clear also the ProviderModel if there is one... </summary>
    void clear();
  }

}
