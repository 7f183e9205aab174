using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IAssignment = dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment;
  using IMessageManagerBase = dramevel.ip.bi.@base.application.message.IMessageManagerBase;
  using ISourceConfiguration = dramevel.ip.bi.bics.dataaccess.consumer.km.source.ISourceConfiguration;

  using BIKmBaseException = dramevel.ip.bi.km.@base.BIKmBaseException;
  using NotSupportedException = dramevel.ip.bi.km.@base.NotSupportedException;

  /// <summary>
  /// Selection
  /// </summary>
  public interface ISelection
  {
    /// <summary>
    /// Returns the documents class selected for this selection.
    /// </summary>
    /// <returns> document class </returns>
    dramevel.ip.bi.km.@base.DocumentClass getDocumentClass();


    /// <summary>
    /// Returns the document type selected for this selection.
    /// </summary>
    /// <returns> document type </returns>
    IDocumentType getDocumentType();


    /// <summary>
    /// Sets the document type selected for this selection.
    /// </summary>
    /// <param name="idt"> </param>
    void setDocumentType(IDocumentType idt);


    /// <summary>
    /// Returns the system alias of this selection.
    /// </summary>
    /// <returns> resource system alias </returns>
    string getSystemAlias();


    /// <summary>
    /// Get the source config </summary>
    /// <returns> source config </returns>
    ISourceConfiguration getSourceConfiguration();


    /// <summary>
    /// Check if the assignment is contained in this selection
    /// </summary>
    [Throws("dramevel.ip.bi.km.base.BIKmBaseException")]
    bool isContained(IAssignment ia, IDocumentType idt, IDocumentQueryProperties idqp);



    /// <summary>
    /// Medthod returns an assignment that represents the content of the selection
    /// and can be used to upload a document to the backend system.
    /// </summary>
    /// <returns> an assignment </returns>
    /// <exception cref="NotSupportedException"> if the selection cannot be mapped to an assignment </exception>
    [Throws("dramevel.ip.bi.km.base.NotSupportedException")]
    IAssignment toAssignment(IMessageManagerBase immb);
  }

}
