namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The changeable side of the session settings.
	/// </summary>
	public interface ISessionSettingsBase : ISessionSettings
	{
		void setUseMasterSystem(bool useMasterSystem);

		void setMasterSystemAlias(string alias);

		void setConnectorLandscape(dramevel.ip.bi.@base.service.connection.IConnectorLandscape landscape);
	}
}
