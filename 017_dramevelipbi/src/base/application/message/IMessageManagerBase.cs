namespace dramevel.ip.bi.@base.application.message
{
	/// <summary>
	/// A message manager that also produces messages.
	/// </summary>
	public interface IMessageManagerBase : IMessageManager, IMessageProducer
	{
	}
}
