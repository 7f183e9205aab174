using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.assignment
{
  using IInfoProvider = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IInfoProvider;
  using IQuery = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IQuery;

  /// <summary>
  /// AssignmentMulti
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment" })]
  public interface IAssignmentMulti : IAssignment
  {
    /// <summary>
    /// Returns a collection of characteristics. </summary>
    /// <returns> collection of characteristics. </returns>
    java.util.Collection getCharacteristics();


    /// <summary>
    /// Returns a collection of characteristic assignments. </summary>
    /// <returns> collection of characteristic assignments. </returns>
    java.util.Collection getCharacteristicAssignments();


    /// <summary>
    /// Returns the characteristic assignment with the given uuid
    /// </summary>
    /// <param name="s"> internal uuid </param>
    /// <returns> characteristic assignment </returns>
    ICharacteristicAssignment getCharacteristicAssignment(string s);


    /// <summary>
    /// addCharacteristicAssignment </summary>
    ICharacteristicAssignment addCharacteristicAssignment(ICharacteristicAssignment ica);


    /// <summary>
    /// getInfoProvider </summary>
    IInfoProvider getInfoProvider();


    /// <summary>
    /// getQuery </summary>
    IQuery getQuery();


    /// <summary>
    /// getKeyfigures </summary>
    java.util.Collection getKeyfigures();
  }

}
