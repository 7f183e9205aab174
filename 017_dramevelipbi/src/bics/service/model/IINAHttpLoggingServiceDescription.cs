namespace dramevel.ip.bi.bics.service.model
{
	/// <summary>
	/// Description of the INA HTTP logging service.
	/// </summary>
	public interface IINAHttpLoggingServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
