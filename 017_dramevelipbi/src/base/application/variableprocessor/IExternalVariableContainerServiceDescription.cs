namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// Describes an external variable container: its container, provider variable processor and requestor.
	/// </summary>
	public interface IExternalVariableContainerServiceDescription : IVariableContainerServiceDescriptionGeneric, dramevel.ip.bi.@base.application.service.IServiceDescription, IVariableProcessorServiceDescriptionAbstract
	{
	}
}
