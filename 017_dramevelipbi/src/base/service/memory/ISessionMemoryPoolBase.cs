namespace dramevel.ip.bi.@base.service.memory
{
	/// <summary>
	/// The managing side of a session memory pool.
	/// </summary>
	[System.Obsolete]
	public interface ISessionMemoryPoolBase : ISessionMemoryPool
	{
	}
}
