namespace dramevel.ip.bi.@base.service.memory
{
	/// <summary>
	/// The memory pool of one session.
	/// </summary>
	[System.Obsolete]
	public interface ISessionMemoryPool
	{
	}
}
