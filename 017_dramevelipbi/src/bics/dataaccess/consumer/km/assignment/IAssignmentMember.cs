using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;

  /// <summary>
  /// AssignmentMember
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.ICharacteristicAssignment" })]
  public interface IAssignmentMember : ICharacteristicAssignment
  {
    /// <summary>
    /// Returns true if characteristic value is a node, sap account or customer. 
    /// False otherwise e.g. material and so on. </summary>
    /// <returns> True if characteristic value is a node, sap account or customer. 
    /// False otherwise e.g. material and so on. </returns>
    bool isSingleValued();


    /// <summary>
    /// Returns the member, only for single valued selections
    /// </summary>
    /// <returns> Member of the associated bi resource.  </returns>
    ICharacteristicMember getMember();


    /// <summary>
    /// Returns the list of members. </summary>
    /// <returns> A list of members of the associated bi resource. If no members or 
    /// not all members are assigned the result is an empty list. </returns>
    java.util.List getMembers();

  }

}
