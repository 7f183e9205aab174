namespace dramevel.ip.bi.bics.dataaccess.preparation
{
	/// <summary>
	/// Description of the preparation service.
	/// </summary>
	public interface IPreparationServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
