using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
  using ICharacteristicMemberVariable = dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable;

  using IVariableCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic;

  using IProviderCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic;


  /// <summary>
  /// VariableCharacteristicBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase" })]
  public interface IVariableCharacteristicBase : IVariableCharacteristic, ICharacteristicBase
  {
    /// <summary>
    /// Initialize the VariableCharacteristic
    /// </summary>
    void setupVariableCharacteristic(ISelectorBase isb, IProviderCharacteristic ipc, ICharacteristicMemberVariable icmv);

  }

}
