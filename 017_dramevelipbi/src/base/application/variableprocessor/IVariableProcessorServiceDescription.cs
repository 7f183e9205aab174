namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// Describes the variable processor of a data provider.
	/// </summary>
	public interface IVariableProcessorServiceDescription : IVariableProcessorServiceDescriptionGeneric
	{
	}
}
