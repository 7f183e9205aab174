namespace dramevel.ip.bi.bics.persistence.views
{
	/// <summary>
	/// Description of the view persistence service, bound to the system that stores the views.
	/// </summary>
	public interface IViewPersistenceServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
