namespace dramevel.ip.bi.@base.application.variableprocessor
{
	/// <summary>
	/// What the variable container of an application and an external variable container share.
	/// </summary>
	public interface IVariableContainerBase : IVariableProcessor
	{
	}
}
