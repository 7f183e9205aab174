namespace dramevel.ip.bi.@base.service.memory
{
	/// <summary>
	/// The global memory pool, which hands out one pool per session.
	/// </summary>
	[System.Obsolete]
	public interface IMemoryPoolService : dramevel.ip.bi.@base.service.ICoreService
	{
		ISessionMemoryPoolBase createSessionMemoryPool();
	}
}
