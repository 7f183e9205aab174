namespace dramevel.ip.bi.@base.application.service
{
	/// <summary>
	/// A service that asks for variables.
	/// </summary>
	public interface IServiceWithVariables : IService, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor
	{
	}
}
