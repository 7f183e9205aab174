using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km
{
  using IDocumentSource = dramevel.ip.bi.bics.dataaccess.consumer.km.source.IDocumentSource;

  using IMetaBase = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaBase;

  using IOException = java.io.IOException;

  using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;

  using BIKmBaseException = dramevel.ip.bi.km.@base.BIKmBaseException;

  using NotSupportedException = dramevel.ip.bi.km.@base.NotSupportedException;

  using IAssignment = dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment;


  /// <summary>
  /// BIResource
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.base.ILifeCycleInformation" })]
  public interface IBIResource : ILifeCycleInformation
  {
    /// <summary>
    /// Gets the name of the resource
    ///  </summary>
    /// <returns> name of resource </returns>
    string getName();


    /// <summary>
    /// Gets the description of the resource
    /// </summary>
    /// <returns> null or description of resource </returns>
    string getDescription();


    /// <summary>
    /// Gets the resource assignment
    /// </summary>
    /// <returns> resource assignment </returns>

    [Throws("dramevel.ip.bi.km.base.BIKmBaseException")]
    IAssignment getAssignment();


    /// <summary>
    /// Gets the url a resource </summary>
    /// <returns> resource URL </returns>
    /// <exception cref="NotSupportedException"> if the resource does not have an URL </exception>
    [Throws("dramevel.ip.bi.km.base.NotSupportedException")]
    string getUrl();


    /// <summary>
    ///* Get the html features that should be set when opening the document.
    /// For example "_document, ..."
    /// </summary>
    /// <exception cref="NotSupportedException"> if the resource does not have any features </exception>
    [Throws("dramevel.ip.bi.km.base.NotSupportedException")]
    string getFeatures();

    /// <summary>
    /// isKMResource
    /// </summary>
    bool isKMResource();


    /// <summary>
    /// Gets the supported features of the resource </summary>
    /// <returns> supported features encoded as an Integer list. </returns>
    java.util.List getSupportedFunctions();


    /// <summary>
    /// get content of the resource </summary>
    /// <returns> InputStream for reading the content. </returns>

    java.io.InputStream getContent();


    /// <summary>
    /// Gets the content type of the resource </summary>
    /// <returns> content type </returns>
    string getContentType();


    /// <summary>
    /// Returns the RID (resource ID) of this resource. </summary>
    /// <returns> <code>String</code> representation of RID.
    /// </returns>
    string getRid();


    /// <summary>
    /// getDocumentSource </summary>
    IDocumentSource getDocumentSource();
  }
}
