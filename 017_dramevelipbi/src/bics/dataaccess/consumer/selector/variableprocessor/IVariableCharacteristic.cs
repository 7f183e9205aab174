namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor
{
    /// <summary>
    /// The characteristic of a variable.
    /// </summary>
    public interface IVariableCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic
    {
    }
}
