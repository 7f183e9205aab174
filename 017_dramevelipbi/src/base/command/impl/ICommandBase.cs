namespace dramevel.ip.bi.@base.command.impl
{
	/// <summary>
	/// A command created by the object factory, which receives its parameters after creation.
	/// </summary>
	public interface ICommandBase : dramevel.ip.bi.@base.command.ICommand, dramevel.ip.bi.@base.parameter.impl.IParameterListBase
	{
	}
}
