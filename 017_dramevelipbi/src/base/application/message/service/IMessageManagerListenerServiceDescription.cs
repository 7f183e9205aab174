namespace dramevel.ip.bi.@base.application.message.service
{
	/// <summary>
	/// Describes the message manager listener service.
	/// </summary>
	public interface IMessageManagerListenerServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
