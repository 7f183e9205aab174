namespace dramevel.ip.bi.@base.application.service.validator
{
	/// <summary>
	/// A call to the server that listeners and validators are told of before and after it runs.
	/// </summary>
	public interface IServerCallProxy
	{
	}
}
