using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IServiceDescription = dramevel.ip.bi.@base.application.service.IServiceDescription;
  using ISystemServiceDescription = dramevel.ip.bi.@base.application.service.ISystemServiceDescription;
  using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
  using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;

  /// <summary>
  /// DocumentsSelectionServiceDescription
  /// </summary>
  [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/IDocumentsSelectionService;>;")]
  [Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceDescription" })]
  public interface IDocumentsSelectionServiceDescription : ISystemServiceDescription
  {
    /// <summary>
    /// Set the selector.
    /// </summary>
    /// <param name="is"> ISelector </param>
    void setSelector(ISelector @is);


    /// <summary>
    /// Returns the selector </summary>
    /// <returns> selector </returns>
    ISelector getSelector();


    /// <summary>
    /// Set the service version.
    /// </summary>
    /// <param name="i"> service version </param>
    void setServiceVersion(int i);


    /// <summary>
    /// Returns the service version </summary>
    /// <returns> service version </returns>
    int getServiceVersion();

  }
}
