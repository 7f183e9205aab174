namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// A worker thread and the session it currently serves.
	/// </summary>
	public interface ISessionThread
	{
		string getId();

		string getPassport();

		long getThreadId();

		ISessionAnchor getApplication();
	}
}
