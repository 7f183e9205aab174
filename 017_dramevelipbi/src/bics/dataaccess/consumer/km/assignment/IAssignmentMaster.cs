using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;

  /// <summary>
  /// AssignmentMaster
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment" })]
  public interface IAssignmentMaster : IAssignment
  {
    /// <summary>
    /// Returns the assignment of the characteristic. </summary>
    /// <returns> the assignment of the characteristic. </returns>
    ICharacteristicAssignment getCharacteristicAssignment();


    /// <summary>
    /// Returns the characteristic. </summary>
    /// <returns> the characteristic. </returns>
    ICharacteristic getCharacteristic();

  }

}
