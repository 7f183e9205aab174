using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using IMetaObject = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject;

  /// <summary>
  /// AssignmentMeta
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment" })]
  public interface IAssignmentMeta : IAssignment
  {
    /// <summary>
    /// Returns the MetaObject. </summary>
    /// <returns> the associated bi resource. </returns>
    IMetaObject getMetaObject();
  }

}
