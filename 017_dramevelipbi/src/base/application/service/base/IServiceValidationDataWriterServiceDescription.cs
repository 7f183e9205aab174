namespace dramevel.ip.bi.@base.application.service.@base
{
	/// <summary>
	/// Describes the service that writes validation data.
	/// </summary>
	public interface IServiceValidationDataWriterServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
