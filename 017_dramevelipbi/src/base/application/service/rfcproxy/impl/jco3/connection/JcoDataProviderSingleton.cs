using dramevel.conn.jco;
using java.util;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.connection
{
	/// <summary>
	/// The destination data provider of the process: hands the connector the logon data of each
	/// system that a factory has prepared, by its alias.
	/// </summary>
	public class JcoDataProviderSingleton : java.lang.Object, DestinationDataProvider
	{
		private readonly Map systems = new HashMap();

		public virtual void setDestination(string systemAlias, JcoSystem jcoSystem)
		{
			lock (systems)
			{
				systems.put(systemAlias, jcoSystem);
			}
		}

		public virtual Properties getDestinationProperties(string destinationName)
		{
			lock (systems)
			{
				JcoSystem jcoSystem = (JcoSystem)systems.get(destinationName);
				return jcoSystem == null ? null : jcoSystem.getDestinationProperties();
			}
		}
	}
}
