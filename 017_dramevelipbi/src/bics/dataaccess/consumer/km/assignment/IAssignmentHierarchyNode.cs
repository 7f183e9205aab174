using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;

  /// <summary>
  /// AssignmentHierarchyNode
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignmentHierarchy" })]
  public interface IAssignmentHierarchyNode : IAssignmentHierarchy
  {
    /// <summary>
    /// Returns the hierarchy node. </summary>
    /// <returns> hierarchy node of the associated bi resource. </returns>
    INode getNode();

  }

}
