namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// One system of the landscape: its alias, text and connection parameters.
	/// </summary>
	public interface ISystemDescription
	{
		string getSystemAlias();

		string getSystemText();

		java.util.Properties getParameters();

		bool isMasterSystem();
	}
}
