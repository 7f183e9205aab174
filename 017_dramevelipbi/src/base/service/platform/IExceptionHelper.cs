namespace dramevel.ip.bi.@base.service.platform
{
	/// <summary>
	/// Platform specific help for handling exceptions.
	/// </summary>
	public interface IExceptionHelper
	{
	}
}
