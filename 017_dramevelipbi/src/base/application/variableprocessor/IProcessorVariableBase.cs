namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// A processor variable with the changeable side of its variable.
	/// </summary>
	public interface IProcessorVariableBase : IProcessorVariable, dramevel.ip.bi.@base.application.variables.IVariableBase
	{
	}
}
