using System.Text;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    /// <summary>
    /// Loads contents from a file path
    /// </summary>
    public class FileContentLoader : FileContentLoaderBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a content loader with the file's path
        /// </summary>
        /// <param name="path">The path to the file</param>
        public FileContentLoader(string path)
            : base(path)
        {
        }

        /// <summary>
        /// Returns the encoding to use from config.  
        /// </summary>
        protected override Encoding GetEncodingToUse()
        {
            // A new configuration is read on every call, so a changed encoding setting applies to
            // the next load.
            ConnectionServiceConfiguration csc = new ConnectionServiceConfiguration();
            return csc.GetEncodingToUse(); 

        }
        #endregion
    }
}
