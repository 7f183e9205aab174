namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// Describes a variable processor.
	/// </summary>
	public interface IVariableProcessorServiceDescriptionGeneric : dramevel.ip.bi.@base.application.service.IServiceDescription, IVariableProcessorServiceDescriptionAbstract
	{
	}
}
