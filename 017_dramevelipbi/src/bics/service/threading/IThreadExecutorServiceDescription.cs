namespace dramevel.ip.bi.bics.service.threading
{
	/// <summary>
	/// Description of the thread executor service.
	/// </summary>
	public interface IThreadExecutorServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
