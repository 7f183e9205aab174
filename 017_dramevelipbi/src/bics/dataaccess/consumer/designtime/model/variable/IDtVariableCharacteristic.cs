namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
    /// <summary>
    /// The characteristic of a design time variable.
    /// </summary>
    public interface IDtVariableCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic
    {
    }
}
