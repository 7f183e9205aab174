namespace dramevel.ip.bi.bics.persistence.external.objectservice
{
	/// <summary>
	/// Description of the lookup service, bound to one system alias.
	/// </summary>
	public interface ILookupServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
