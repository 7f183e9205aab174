using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using IMdHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy;

  /// <summary>
  /// AssignmentHierarchy
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.ICharacteristicAssignment" })]
  public interface IAssignmentHierarchy : ICharacteristicAssignment
  {
    /// <summary>
    /// Returns the hierarchy. </summary>
    /// <returns> hierarchy of the associated bi resource. </returns>
    IMdHierarchy getHierarchy();

  }

}
