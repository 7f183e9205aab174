namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    /// <summary>
    /// The internal side of an external variable container.
    /// </summary>
    public interface IExternalVariableContainerInt
    {
        dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getProviderVariableProcessor();
    }
}
