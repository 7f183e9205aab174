namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// The connections of a session, one per system alias.
	/// </summary>
	public interface IConnectionPool
	{
		IConnectionContainer getConnection(string alias, bool gracefullFailure);

		ISystemDescription getSystemDescription(string alias);

		string[] getAliases();

		string getMasterSystemAlias();

		dramevel.ip.bi.@base.service.session.ISessionSettings getSessionSettings();
	}
}
