using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
  using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;

  /// <summary>
  /// Document
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResource" })]
  public interface IDocument : IBIResource, ILifeCycleInformation
  {
    /// <summary>
    /// Gets the Document Type of the document
    /// </summary>
    /// <returns> document type </returns>
    IDocumentType getDocumentType();
  }

}
