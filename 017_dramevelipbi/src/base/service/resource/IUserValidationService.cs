namespace dramevel.ip.bi.@base.service.resource
{
	/// <summary>
	/// Checks the user of a session.
	/// </summary>
	public interface IUserValidationService : ICoreService
	{
		bool checkAuthentication(string userName, string password, object sessionAnchor);

		bool isAuthenticated(object sessionAnchor);
	}
}
