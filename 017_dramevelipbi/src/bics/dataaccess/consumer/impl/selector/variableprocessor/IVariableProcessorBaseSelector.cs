namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    /// <summary>
    /// The variable processor as the selector uses it.
    /// </summary>
    public interface IVariableProcessorBaseSelector : dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase
    {
    }
}
