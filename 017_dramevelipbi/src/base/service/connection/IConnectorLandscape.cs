namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// The systems that can be connected to, and which of them is the master system.
	/// </summary>
	public interface IConnectorLandscape
	{
		string getLandscapeMasterSystemAlias();

		string[] getLandscapeAliases();

		ISystemDescription getLandscapeSystemDescription(string alias);

		ISystemDescription[] getLandscapeSystemDescriptions();

		IConnectionPoolBase createConnectionPool(dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings);
	}
}
