namespace dramevel.ip.bi.@base.application.@base.impl
{
	/// <summary>
	/// An object that releases what it holds when destroy is called.
	/// </summary>
	public interface IDestructible
	{
		void destroy();
	}
}
