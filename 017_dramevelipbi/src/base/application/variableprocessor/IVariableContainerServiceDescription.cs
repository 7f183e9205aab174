namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// Describes the variable container of an application.
	/// </summary>
	public interface IVariableContainerServiceDescription : IVariableContainerServiceDescriptionGeneric, dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
