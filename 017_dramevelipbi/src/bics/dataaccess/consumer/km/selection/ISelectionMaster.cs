using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
  using ISelectionComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent;
  using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
  using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
  using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;

  /// <summary>
  /// SelectionMaster
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelection" })]
  public interface ISelectionMaster : ISelection
  {
    /// <summary>
    /// Returns the characteristic selected for this selection.
    /// </summary>
    /// <returns> the characteristic selected for this selection. </returns>
    ICharacteristic getCharacteristic();


    /// <summary>
    /// Returns the characteristic selections selected for this selection.
    /// </summary>
    /// <returns> the characteristic selections selected for this selection. </returns>
    IComponentList getCharacteristicSelections();


    /// <summary>
    /// Sets the characteristic selection for this selection.
    /// </summary>
    /// <param name="icl"> </param>
    void setCharacteristicSelection(IComponentList icl);


    /// <summary>
    /// Returns the characteristic member selected for this selection, only is the
    /// selection is zero or single valued.
    /// </summary>
    /// <returns> the characteristic member selected for this selection, only is
    ///         the selection is zero or single valued. </returns>
    ICharacteristicMember getCharacteristicMember();


    /// <summary>
    /// Sets the characteristic member selected for this selection.
    /// </summary>
    /// <param name="icm"> </param>
    void setCharacteristicMember(ICharacteristicMember icm);

  }

}
