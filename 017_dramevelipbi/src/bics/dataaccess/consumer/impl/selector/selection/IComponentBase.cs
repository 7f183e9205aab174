/*
 * Extends the selection component contract with access to the matching provider component and with
 * input handling through ISelOptLine values. Input goes through three methods that each take an
 * ISelOptLine: prepareSetInput also receives an IComponentList and returns nothing, while setInput
 * and validateInput each return a bool. isRangeSelection and isNodeSelection each return a bool
 * describing the component. Implementations also act as event sources through IEventSourceBase.
 */
using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{

  using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;

  using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;

  using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;

  using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;

  using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;

  using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;

  using IOException = java.io.IOException;

  using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;

  using IProviderSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;

  using ISelOptLine = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine;

  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;


  using OutputStream = java.io.OutputStream;




  /// <summary>
  /// The Implements attribute names IComponent and IEventSourceBase, but the C# base list also
  /// inherits ISelectionComponent, so implementers must satisfy all three contracts.
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent", "dramevel.ip.bi.base.event.IEventSourceBase" })]
  public interface IComponentBase : IComponent, ISelectionComponent, IEventSourceBase
  {
    /// <summary>
    /// Return the provider component
    /// </summary>
    IProviderComponent getProviderComponent();


    /// <summary>
    /// getInputSelOptLine </summary>
    ISelOptLine getInputSelOptLine();


    /// <summary>
    /// prepareSetInput </summary>
    void prepareSetInput(ISelOptLine isol, IComponentList icl);


    /// <summary>
    /// setInput </summary>
    bool setInput(ISelOptLine isol);


    /// <summary>
    /// validateInput </summary>
    bool validateInput(ISelOptLine isol);


    /// <summary>
    /// isRangeSelection </summary>
    bool isRangeSelection();


    /// <summary>
    /// isNodeSelection </summary>
    bool isNodeSelection();
  }

}
