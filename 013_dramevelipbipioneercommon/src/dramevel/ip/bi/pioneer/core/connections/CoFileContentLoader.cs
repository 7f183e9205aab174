using System.Text;
using dramevel.ip.bi.pioneer.common.Configuration;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;

namespace dramevel.ip.bi.pioneer.core.connections
{
    /// <summary>
    /// Custom CoFileContentLoader to respect the encoding set in the data source configuration
    /// </summary>
    public class CoFileContentLoader : FileContentLoaderBase
    {
        public CoFileContentLoader(string path) : base(path)
        {

        }

        /// <summary>
        /// Logon files are read with the encoding from the data source configuration, so a change
        /// to that setting applies here on the next load.
        /// </summary>
        protected override Encoding GetEncodingToUse()
        {
            return DataSourceConfiguration.Instance.GetEncodingToUse();
        }
    }
}
