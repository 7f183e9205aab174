/*
 * Implements the migration serializing interface as a no-op: Serialize discards the mapping it
 * receives and Deserialize returns a new empty dictionary, so no earlier mappings are ever
 * restored.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.serializing
{
    public class CrBicsBaeInaMigrationNoSerializing : ICrBicsBaeInaMigrationSerializing
    {
        public void Serialize(Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> iSystemMapping)
        {

        }

        public Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> Deserialize()
        {
            return new Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo>();
        }
    }
}
