namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The user a session runs for.
	/// </summary>
	public interface ISessionUser
	{
		string getDisplayName();

		pritatix.util.Locale getLocale();

		object getRuntimeEnvironmentUserObject();

		pritatix.util.TimeZone getTimeZone();

		string getUserName();

		bool isAdministrator();
	}
}
