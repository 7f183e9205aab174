namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// The user an application runs for.
	/// </summary>
	public interface IApplicationUser : dramevel.ip.bi.@base.service.session.ISessionUser
	{
	}
}
