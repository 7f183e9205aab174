// ******************************************************************************
// Common services & fields for "SAP UI Landscape Editor CC".
// ******************************************************************************

using DrameVel.Cof.Interfaces.Connection.Destination;
using System.Collections.Generic;

///<Summary>
/// SAPUILandscape.XML DTO classes are used to hold information on SAPUILandscape.
///</Summary>

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{

    /// <summary>
    /// Base class with definitions of DTO and its related collections.
    /// </summary>
    public class SapUiLandscapeServiceCommonFieldsBase
    {
        /// <summary>
        /// NODE name that holds Favorites folders and their system/references.
        /// </summary>
        public const string FavoritesNodeName = "Favorites";

        /// <summary>
        /// NODE name that holds SYSTEM groups and their systems.
        /// </summary>
        public const string ConnectionsNodeName = "Connections";

        /// <summary>
        /// Text Information for each Language Option entered by users in document root element
        /// </summary>
        public TextInformationForLanguageOptions TextInformation = null;

        /// <summary>
        /// Service type used by <see cref="SapUiLandscapeReader"/>
        /// </summary>
        public enum ServiceType
        {
            /// <summary>
            /// Internal use only
            /// </summary>
            Undefined = 0,

            /// <summary>
            /// Type used for further addressing <code>System</code> element.
            /// </summary>
            System = 1,

            /// <summary>
            /// Type used for further addressing <code>ReferenceFavoritesystem</code> element.
            /// </summary>
            ReferenceFavorite = 2,
        }

        /// <summary>
        /// Service nodes (under Services node) that refer directly to <code>System</code> element.
        /// Key of directory is a <code>ServiceName</code>.
        /// </summary>
        public Dictionary<string, SapUiLandscapeDTOs.ServiceDto> DictServicesSystem = new Dictionary<string, SapUiLandscapeDTOs.ServiceDto>();

        /// <summary>
        /// Service nodes (under Services node) that refer indirectly to <code>System</code> element via <code>ReferenceFavoriteSystem</code>.
        /// Dictionary key is <code>ServiceName</code>.
        /// </summary>
        public Dictionary<string, SapUiLandscapeDTOs.ServiceDto> DictServicesReferenceFavorite = new Dictionary<string, SapUiLandscapeDTOs.ServiceDto>();

        /// <summary>
        /// MessageServer nodes in Landscape Editor.
        /// Dictionary key is <code>MessageServerDTo.ID</code>.
        /// </summary>
        public Dictionary<string, SapUiLandscapeDTOs.MessageServerDto> DictMessageServers = new Dictionary<string, SapUiLandscapeDTOs.MessageServerDto>();

        /// <summary>
        /// Router nodes in Landscape Editor.
        /// Dictionary key is <code>RouterDTo.ID</code>.
        /// </summary>
        public Dictionary<string, SapUiLandscapeDTOs.RouterDto> DictRouters = new Dictionary<string, SapUiLandscapeDTOs.RouterDto>();

    }


    /// <summary>
    /// This class knows COMMON services to access to SAP UI Landscape Folders and Systems within (tree being expanded).
    /// </summary>
    public class SapUiLandscapeServiceCommonFields : SapUiLandscapeServiceCommonFieldsBase
    {
        /// <summary>
        /// Stays null until assigned elsewhere. It is the starting point of the connection tree of
        /// folders and systems that the lookup tables below index.
        /// </summary>
        public IDestinationNode RootNode = null;

        /// <summary>
        /// Complete collection of all <code>System</code>s in SAP UI Landscape.
        /// List is empty if file, or Document has no a single System.
        /// </summary>
        public List<IDestination> AllSystemInfos = new List<IDestination>();

        /// <summary>
        /// Reference COLLECTION for collecting all SYSTEMS' names (those are under folders/Groups).
        /// To be used for marking which SYSTEMs are opened within SAP Logon.
        /// Usecases:
        ///   - to mark SYSTEM with BOLD in Tree.
        ///   - to know whether SYSTEM has connection to in SAP Logon.
        /// </summary>
        public Dictionary<string, IDestinationNode> OpenTreeNodesFlatSystem = new Dictionary<string, IDestinationNode>();

        /// <summary>
        /// Reference COLLECTION for collecting all FOLDERS (with sub-FOLDERS).
        /// </summary>
        public Dictionary<string, IDestinationNode> OpenTreeNodesFlatFolders = new Dictionary<string, IDestinationNode>();
    }

}
