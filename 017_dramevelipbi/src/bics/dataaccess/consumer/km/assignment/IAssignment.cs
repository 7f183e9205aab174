using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  /// <summary>
  /// IAssignment
  /// </summary>
  public interface IAssignment
  {
    /// <summary>
    /// Returns the document class of the associated bi resource. </summary>
    /// <returns> document class of associated offline document. </returns>
    dramevel.ip.bi.km.@base.DocumentClass getDocumentClass();


    /// <summary>
    /// Get system alias. </summary>
    /// <returns> system alias of associated resource. </returns>
    string getSystemAlias();
  }

}
