using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    public interface ILandscapeInfoProvider
    {
        #region Public Properties

        /// <summary>
        /// Gets the local SAP UI Landscape ini file name.
        /// </summary>
        /// <value>The name of the sap UI landscape local file.</value>
        string SapUiLandscapeLocalFileName
        {
            // Read-only file name; the path comes from GetIniFullPath.
            get;
        }

        /// <summary>
        /// Gets the SAP logon mode.
        /// </summary>
        /// <value>The SAP logon mode.</value>
        DrameVel.Cof.ConnectionService.SAPUILandscape.SapLogonMode SapLogonMode
        {
            get;
        }

        /// <summary>
        /// Gets system entries.
        /// </summary>
        /// <value>The system entries.</value>
        IBwRfcSystemInfo[] SystemEntries
        {
            // Returns an array snapshot; RefreshSystemEntries decides when it is rebuilt.
            get;
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Refreshes the sap UI landscape xml when reuqired. Actually, the method does not allow multiple calls for refresh returning
        /// the value stored inside ( formerly fetched by getSapUiLandscapeXml() ). If the multiple refreshes are required, use the 
        /// refreshSapUiLandscapeXml().
        /// </summary>
        void RefreshSystemEntries();

        /// <summary>
        /// Retrieves the full path to a sap local landscape.ini file
        /// </summary>
        /// <remarks>
        /// ATTENTION:
        /// Currently works ONLY with .NET interfaces to native SAPUILandscape COM component
        /// </remarks>
        string GetIniFullPath();

        /// <summary>
        /// Retrieves full path to saplogon.tree file used for saplogon on this client machine
        /// based on key SAPUILandscape.XMLPath in registry. 
        ///	If not defined there for current user, defines it!
        /// </summary>
        /// <remarks>
        /// ATTENTION:
        /// Currently works ONLY with .NET interfaces to native SAPUILandscape COM component
        /// </remarks>
        string GetSapLogonTreePath();

        /// <summary>
        /// Creates and returns <see cref="ICoSapUiLandscapeService">SAP UI landscape service</see>,
        /// which can be passed custom provided implementation of <see cref="ICoSapUiLandscapeService">.
        /// </summary>
        ICoSapUiLandscapeService CreateSapUiLandscapeService(ICoSapUiLandscapeService customService = null);

        #endregion
    }
}
