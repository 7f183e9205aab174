using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.serializing
{
	/// <summary>
	/// Summary description for ICrBicsBaeInaMigrationSerializing - inteface for mapping or in another words, serializing of the mapping between the deprecated BICS System and the corresponding BAE
	/// </summary>
	public interface ICrBicsBaeInaMigrationSerializing
	{
		/// <summary>
		/// Saves the mapping from deprecated ODBC system entries to their HTTP counterparts.
		/// </summary>
		void Serialize(Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> iSystemMapping);

		/// <summary>
		/// Returns the saved mapping; each key is a deprecated system, each value the system it
		/// maps to.
		/// </summary>
		Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> Deserialize();
	}
}
