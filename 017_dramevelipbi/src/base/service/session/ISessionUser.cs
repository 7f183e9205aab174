namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The user a session runs for.
	/// </summary>
	public interface ISessionUser
	{
		string getDisplayName();

		java.util.Locale getLocale();

		object getRuntimeEnvironmentUserObject();

		java.util.TimeZone getTimeZone();

		string getUserName();

		bool isAdministrator();
	}
}
