using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using IMetaObject = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject;
  using MetaObjectType = dramevel.ip.bi.km.@base.MetaObjectType;

  /// <summary>
  /// SelectionMeta
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelection" })]
  public interface ISelectionMeta : ISelection
  {
    /// <summary>
    /// Checks if the selction contains a meta object
    /// </summary>
    bool contains(IMetaObject imo);


    /// <summary>
    /// Returns the type of the meb object for this selection.
    /// </summary>
    /// <returns> object type selection </returns>
    MetaObjectType getObjectTypeSelection();


    /// <summary>
    /// Returns the domain dependent object name of the meta object for this
    /// selection.
    /// </summary>
    /// <returns> object name selection </returns>
    string getObjectNameSelection();
  }

}
