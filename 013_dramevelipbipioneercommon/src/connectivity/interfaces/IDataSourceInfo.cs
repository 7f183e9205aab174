using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region Interface IDataSourceInfo

    /// <summary>
    /// Pulls in several naming interfaces; DisplayName here sits beside GetDisplayName(bool).
    /// </summary>
    public interface IDataSourceInfo : ICloneable, ICoNameTextSupport, ICoObjectServiceInfo, ICoDisplayNameSupport, IBoeObject
    {
        #region Public Properties

        string Type
        {
            get;
            set;
        }

        bool IsFormulaDriven
        {
            get;
            set;
        }

        bool ShowScalingFactor
        {
            get;
            set;
        }

        bool ShowUnits
        {
            get;
            set;
        }

        string DisplayName
        {
            get;
            set;
        }

        string ServiceName
        {
            get;
            set;
        }

        string CdsViewName
        {
            get;
            set;
        }

        string Catalog
        {
            get;
            set;
        }

        string RefBoeCuid
        {
            get;
            set;
        }

        string BpcModel
        {
            get;
            set;
        }

        string BicsQvXml
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, derived by the implementation.
        /// </summary>
        Boolean IsPQuery
        {
            get;
        }

        string BackendId
        {
            get;
            set;
        }

        /// <summary>
        /// Untyped object; callers must know the runtime type.
        /// </summary>
        object RRIResultProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only; tells whether the system info came from a provider.
        /// </summary>
        bool IsSystemInfoProvidedBySystemInfoProvider
        {
            get;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <param name="showPlatform">if set to <c>true</c> [show platform].</param>
        string GetDisplayName(bool showPlatform);

        /// <summary>
        /// Gets the tooltip for recent list.
        /// </summary>
        /// <param name="showPlatform">if set to <c>true</c> [show platform].</param>
        string GetTooltipForRecentList(bool showPlatform);

        /// <summary>
        /// Deserializes the specified data source info node.
        /// </summary>
        /// <param name="dataSourceInfoNode">The data source info node.</param>
        /// When calling this Method the value from the control "AllowFwdCubeNavigation" on BW Inventory
        /// sheet is written into DataSourceInfo object. 
        void Deserialize(System.Xml.XmlNode dataSourceInfoNode);

        /// <summary>
        /// Serializes the DataSourceInfo.
        /// </summary>
        /// <param name="writer">Xml Writer</param>.
        /// To the Attribute Platform the plattform of the system info object is written. But only if this is a BEX-Query, when BWA-Query the Platform property is never be filled!
        void Serialize(System.Xml.XmlWriter writer);

        /// <summary>
        /// Sets the system used at runtime.
        /// </summary>
        void SetRuntimeSystem(ISystemInfo systemInfo);

        #endregion
    }

    #endregion
}
