using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;

  /// <summary>
  /// AssignmentInterval
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.ICharacteristicAssignment" })]
  public interface IAssignmentInterval : ICharacteristicAssignment
  {
    /// <summary>
    /// Returns the value of the lower side of the interval. </summary>
    /// <returns> value of the lower side of the associated bi resource. </returns>
    ICharacteristicMember getLowMember();


    /// <summary>
    /// Returns the value of the upper side of the interval. </summary>
    /// <returns> value of the upper side of the associated bi resource. </returns>
    ICharacteristicMember getHighMember();
  }

}
