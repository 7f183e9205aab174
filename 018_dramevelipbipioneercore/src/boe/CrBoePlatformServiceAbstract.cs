using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Utils.Collections;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Represents the abstract BIplatform service. The BIplatform service is responsible of the information objects.
    /// </summary>
    /// <remarks>
    /// This class must be implemented in any core assembly that should be loaded by the <see cref="CrBoeService" /> class.
    /// </remarks>
    public abstract class CrBoePlatformServiceAbstract
    {
        #region Constants

        /// <summary>
        /// The root folder's ID.
        /// </summary>
        protected const string RootFolderId = "ASHnC0S_Pw5LhKFbZ.iA_j4";

        /// <summary>
        /// A common definition of an AO as a plugin.
        /// </summary>
        protected const string SiKindAoPlugin = "AO.PLUGIN";

        /// <summary>
        /// The name of multilingual BOE SSO backend object
        /// </summary>
        protected const string BoeSsoInfoObject = "__SAPSEC_PUBLIC_INFO__";

        /// <summary>
        /// The name of the info class being used to query information objects.
        /// </summary>
        protected const string CiInfoObjectsTable = "CI_INFOOBJECTS";

        /// <summary>
        /// The name of the info class being used to query application objects.
        /// </summary>
        protected const string CiAppObjectsTable = "CI_APPOBJECTS";

        /// <summary>
        /// The name of the info class being used to query system objects.
        /// </summary>
        protected const string CiSystemObjectsTable = "CI_SYSTEMOBJECTS";

        /// <summary>
        /// The name of the info classes being used to query objects.
        /// </summary>
        protected const string CiAllObjectsTables = CiInfoObjectsTable + ", " + CiAppObjectsTable +
                                                    ", " + CiSystemObjectsTable;

        #endregion Constants

        /// <summary>
        /// Name of the service for BIplatform.
        /// </summary>
        public static readonly string ServiceNameBiPlatform = "BIPlatform";

        /// <summary>
        /// Indicates whether or not document caching should be used.
        /// </summary>
        public abstract bool IsDocumentCachingEnabled { get; }

        /// <summary>
        /// Indicates wether or not the used server supports variants
        /// </summary>
        public abstract bool AreVariantsSupported { get; }

        /// <summary>
        /// Indicates wether or not the variants are enabled
        /// </summary>
        public abstract bool AreVariantsEnabled { get; }

        /// <summary>
        /// Indicates wether or not the global variants are enabled
        /// </summary>
        public abstract bool AreGlobalVariantsEnabled { get; }

        /// <summary>
        /// Gets the top level folder information objects on server.
        /// </summary>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetTopLevelFolders();

        /// <summary>
        /// Gets the top level category information objects on server.
        /// </summary>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetTopLevelCategories();

        /// <summary>
        /// Gets the My Favorites folder information object on server.
        /// </summary>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetMyFavoritesFolder();

        /// <summary>
        /// Gets the folder information objects with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFolderInfoObjects(string folderId);

        /// <summary>
        /// Gets the bi connection folder info objects with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetConnectionFolderInfoObjects(string folderId);

        /// <summary>
        /// Gets the folder's info objects ids with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId);

        /// <summary>
        /// Gets the bi connection folder's info objects ids with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetConnectionFolderInfoObjectIds(string folderId);

        /// <summary>
        /// Gets the folder's info objects ids with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <param name="lookupKinds">
        /// The lookupKinds.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId, string[] lookupKinds);

        /// <summary>
        /// Gets the bi connection folder's info objects ids with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <param name="folderId">
        /// The folder id.
        /// </param>
        /// <param name="lookupKinds">
        /// The lookupKinds.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetConnectionFolderInfoObjectIds(string folderId, string[] lookupKinds);

        /// <summary>
        /// Gets the favorites folder info objects with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <remarks>
        /// Will result in an exception for folder ids other than My Favorites and All Favorites folder.
        /// </remarks>
        /// <param name="folderId">ID of the My Favorites or All Favorites folder.</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjects(string folderId);

        /// <summary>
        /// Gets the info objects with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <remarks>
        /// Will result in a list of objects with no content for folder ids other than My Favorites and All Favorites folder.
        /// </remarks>
        /// <param name="folderId">ID of the My Favorites or All Favorites folder.</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjectIds(string folderId);

        /// <summary>
        /// Gets the info objects with the specified <paramref name="folderId"/> on server.
        /// </summary>
        /// <remarks>
        /// Will result in a list of objects with no content for folder ids other than My Favorites and All Favorites folder.
        /// </remarks>
        /// <param name="folderId">ID of the My Favorites or All Favorites folder.</param>
        /// <param name="lookupKinds">Filter condition by SI_KIND</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjectIds(string folderId, CrInfoObjectKindMapper.CrInfoObjectKindEnum[] lookupKinds);

        /// <summary>
        /// Gets the category's info objects ids with the specified <paramref name="categoryId"/> on server.
        /// </summary>
        /// <param name="categoryId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetCategoryInfoObjectIds(string categoryId);

        /// <summary>
        /// Gets the category's info objects ids with the specified <paramref name="categoryId"/> on server.
        /// </summary>
        /// <param name="categoryId">
        /// The folder id.
        /// </param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetCategoryInfoObjects(string categoryId);

        /// <summary>
        /// This function gets the list of favorites folders which have been added to the 
        /// current user's favorites. 
        /// </summary>
        /// <param name="folderId">parent to get the favoriteFolders from</param>
        /// <returns>the other folders that have been added to favorites</returns>
        public abstract List<ICrInfoObjectWrap> GetFavoriteFoldersInfoObjectIds(string folderId);

        /// <summary>
        /// Gets the info objects with the specified <paramref name="queryString"/> on server.
        /// </summary>
        /// <param name="queryString">Filter condition by SI_QUERY</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetInfoObjects(string queryString);

        /// <summary>
        /// Gets the info object with the specified <paramref name="id"/> on server. <para/>
        /// No static properties will be returned when using this function.
        /// </summary>
        /// <param name="id">Id of the info object</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract ICrInfoObjectWrap GetInfoObject(string id);

        /// <summary>
        /// Gets the info object with the specified <paramref name="id"/> on server.
        /// </summary>
        /// <param name="id">Id of the info object</param>
        /// <param name="withStaticProperties">Indicates whether or not to return static value</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract ICrInfoObjectWrap GetInfoObject(string id, bool withStaticProperties);

        /// <summary>
        /// Gets the list of available OLAP connections.
        /// </summary>
        /// <returns>Collection of OLAP connections</returns>
        public abstract List<ICrOlapConnectionInfoObjectWrap> GetOlapConnections();

        /// <summary>
        /// Looks for info objects which contain BOE SSO configurations. Even though just
        /// a single info object is supposed to exist, it returns all found ones.
        /// Returns empty collection if none, never null.
        /// </summary>
        /// <returns></returns>
        public abstract List<CoBoeSsoInfo> GetSsoInfoObjects();

        /// <summary>
        /// Downloads the object with the specific <paramref name="id"/> to the specific <paramref name="filepath"/>.
        /// </summary>
        /// <param name="id">
        /// The id of the object
        /// </param>
        /// <param name="filepath">
        /// The download filepath of the object.
        /// </param>
        public abstract void DownloadFile(string id, string filepath);

        /// <summary>
        /// Uploads the info object with the parameter <paramref name="filePath"/> (id must be in <see cref="ICrInfoObjectWrap"/>). 
        /// Just checkIn this object!
        /// </summary>
        /// <param name="id">
        /// Id of the object.
        /// </param>
        /// <param name="filePath">
        /// The upload file path of the object
        /// </param>
        /// <remarks>Does only checkin the object</remarks>
        public abstract void UploadFile(string id, string filePath);

        /// <summary>
        /// Deletes the given <paramref name="infoObject"/> from BI platform.
        /// </summary>
        /// <param name="infoObject">information object to delete</param>
        /// <remarks>Does not see if it's used anywhere.</remarks>
        public abstract void Delete(ICrInfoObjectWrap infoObject);

        /// <summary>
        /// Calls update on IInfoStore service on server for the ICrInfoObjectWrap.
        /// </summary>
        /// <param name="infoObject">
        /// The info object to update.
        /// </param>
        public abstract void Update(ICrInfoObjectWrap infoObject);

        /// <summary>
        /// Creates a BOE Excel Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreateExcelInfoObject(string name, string description, string parentId);

        /// <summary>
        /// Determines the type of an Information Object
        /// </summary>
        /// <param name="infoObjectId">Information Object Identification. Works with CUID and SI_ID</param>
        /// <param name="infoObjectType">The CrInfoObjectKindEnum of this Information Object.</param>
        /// <returns>An info object, making use of the CrInfoObjectKindMapper.CrInfoObjectKindEnum map</returns>
        /// <exception cref="InvalidOperationException">If no InfoObject could be found with this name, or if more than one InfoObject was found.</exception>
        public abstract bool GetInfoObjectType(string infoObjectId, out CrInfoObjectKindMapper.CrInfoObjectKindEnum infoObjectType);

        /// <summary>
        /// Creates a BOE folder Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreateFolderInfoObject(string name, string description, string parentId);

        /// <summary>
        /// Creates a BOE Powerpoint Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreatePowerpointInfoObject(string name, string description, string parentId);

        /// <summary>
        /// Creates a BOE Category Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="iDescription">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreateCategoryInfoObject(string name, string iDescription, string parentId);

        /// <summary>
        /// Creates a BOE personal Category or user folder Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreatePersonalCategoryObject(string name, string description, string parentId);

        /// <summary>
        /// Creates a pQuery Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreatePqueryObject(string name, string description, string parentId);

        /// <summary>
        /// Creates a BOE connection Information Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public abstract string CreateConnectionInfoObject(string name, string description, string parentId);

        /// <summary>
        /// Searches the info objects of the given kinds whose name and/or description match <paramref name="searchString"/>.
        /// </summary>
        /// <param name="searchString">The text to search for.</param>
        /// <param name="browsingObject">The kinds of info objects to search.</param>
        /// <param name="searchByName">Indicates whether or not the name is searched.</param>
        /// <param name="searchByDescription">Indicates whether or not the description is searched.</param>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> SearchBrowsingObject(string searchString, CrInfoObjectKindMapper.CrInfoObjectKindEnum[] browsingObject, bool searchByName, bool searchByDescription);

        /// <summary>
        /// Creates an AO Workbook Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <param name="boeIdsOfDataSources">contains a dictionary of Datasource name and BoeId of datasources which are used in this workbook.</param>
        /// <param name="useNewInfoObjectFormat">Indicates wether or not the workbook should be saved inta an extra VariableTable</param>
        /// <param name="mergeVariables">Indicates wether or not existing workbook variants (if it is an update of a BOE workbooks) must be merged.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public virtual string CreateAoWorkbookInfoObject(string name, string description, string parentId, Dictionary<string, int> boeIdsOfDataSources, bool useNewInfoObjectFormat, bool mergeVariables)
        {
			// Derived classes that support creating workbooks must override this method. Calling
			// the base version always throws NotSupportedException, and the message names the
			// concrete type so the missing override can be found.
			throw new NotSupportedException("CreateAoWorkbookInfoObject is not overwritten in type '" + this.GetType().FullName + "'");
        }

        /// <summary>
        /// Calls UpdateAoInfoObject
        /// </summary>
        /// <param name="boeIDsOfChangedElement">BoeIDs of all new or changed elements which are not saved already</param>
        /// <param name="infoObjectId">the id of the information object</param>
        /// <param name="description">the description of the information object</param>
        /// <param name="mergeVariables">Indicates wether or not existing variants (if it is an update of a BOE workbooks or a presentation) must be merged.</param>
        /// <param name="clientVersion">The value for the property "SI_PLUGIN_VERSION".</param>
        public virtual void UpdateAoInfoObject(CrBoeIdsOfChangedElements boeIDsOfChangedElement, string infoObjectId, string description, bool mergeVariables, string clientVersion)
        {
			// The base version always throws, so every derived class that supports updating must
			// override it. Callers that cannot rely on an override should be ready to catch
			// NotSupportedException.
			throw new NotSupportedException("UpdateAoInfoObject is not overwritten in type '" + this.GetType().FullName + "'");
		}

        /// <summary>
        /// Creates a BI variant information object.
        /// </summary>
        /// <param name="name">The name of the BI Variant information object to create.</param>
        /// <param name="description">The description of the BI Variant information object to create.</param>
        /// <param name="variantXml">Variable to get the new created Variant</param>
        /// <param name="variablesXml">Variable to get the new created Variables</param>
        /// <param name="mergeVariables">Indicates if variables should be merged or not</param>
        /// <param name="parentCuid">PARENTID of the object.</param>
        /// <param name="documentCuid">Connected workbook/presentation/... id of the object.</param>
        /// <param name="userCuid">The user identified by its SI_ID property</param>
        /// <returns>CUID of the created information object if successful, otherwise string.empty()</returns>
        public virtual string CreateBiVariantInfoObject(string name, string description, string variantXml, string variablesXml, bool mergeVariables, string parentCuid, string documentCuid, [Optional]string userCuid)
        {
			// The base version always throws. The exception message spells the name as
			// "CreateBIVariantInfoObject", with a capital I, so searches for that text in logs
			// will not match the method name exactly.
			throw new NotSupportedException("CreateBIVariantInfoObject is not overwritten in type '" + this.GetType().FullName + "'");
		}

        /// <summary>
        /// Creates an AO Presentation Object
        /// </summary>
        /// <param name="name">Information Object Name</param>
        /// <param name="description">Information Object Description, NULL for no description</param>
        /// <param name="parentId">Information Object parent Folder, NULL to use default Personal Folder.</param>
        /// <param name="boeIdsOfDataSources">contains a dictionary of Datasource name and BoeId of datasources which are used in this workbook.</param>
        /// <param name="useNewInfoObjectFormat">Indicates wether or not the presentation should be saved inta an extra VariableTable</param>
        /// <param name="mergeVariables">Indicates wether or not existing workbook variants (if it is an update of a BOE workbooks or a presentation) must be merged.</param>
        /// <returns>Created CUID; string.empty on error.</returns>
        public virtual string CreateAoPresentationInfoObject(string name, string description, string parentId, Dictionary<string, int> boeIdsOfDataSources, bool useNewInfoObjectFormat, bool mergeVariables)
        {
			// Presentation creation has the same rule as workbook creation: without an override,
			// the call fails at runtime rather than at compile time.
			throw new NotSupportedException("CreateAoPresentationInfoObject is not overwritten in type '" + this.GetType().FullName + "'");
		}

        /// <summary>
        /// Checks if the info object whose id is <paramref name="cuid"/> is the favorites root.
        /// </summary>
        /// <param name="cuid">The object's id to be checked.</param>
        /// <returns>
        /// True if the check succeed, false if check fails.
        /// </returns>
        public abstract bool IsFavoritesRoot(string cuid);

        /// <summary>
        /// Checks if the info object whose id is <paramref name="cuid"/> is the folder root.
        /// </summary>
        /// <param name="cuid">The object's id to be checked.</param>
        /// <returns>
        /// True if the check succeed, false if check fails.
        /// </returns>
        public abstract bool IsFolderRoot(string cuid);

        /// <summary>
        /// Returns the favorite root info object.
        /// </summary>
        /// <returns>
        /// The info object represent the favorites root.
        /// </returns>
        public abstract ICrInfoObjectWrap GetFavoriteRootInfoObject();

        /// <summary>
        /// Returns the folder root info object.
        /// </summary>
        /// <returns>
        /// The info object represent the folder root.
        /// </returns>
        public abstract ICrInfoObjectWrap GetFolderRootInfoObject();

        /// <summary>
        /// Retrieves an SAP authentication token based on the SID (system name).
        /// It requires a session, so should only be used if it's available.
        /// </summary>
        /// <param name="sid">The system name used for the user to get the login token.</param>
        /// <returns>SAP login token for service URL</returns>
        public abstract string GetSapAssertionTicket(string sid);

        /// <summary>
        /// Retrieves an SAML authentication token for the given host and port.
        /// It requires a session, so should only be used if it's available.
        /// </summary>
        /// <param name="host">The host used for the user to get the login token.</param>
        /// <param name="port">The port used for the user to get the login token.</param>
        /// <returns>SAML login token for service URL</returns>
        public abstract string GetSamlAssertionTicket(string host, int port);

        /// <summary>
        /// Gets the Dll version of the currently used BIplatform.
        /// </summary>
        /// <returns>An instance of <see cref="Version" /> class representing the dlls  version of the currently used BIplatform. If no BIplatform is used, it returns null.</returns>
        public abstract Version GetVersion();

        /// <summary>
        /// Gets the connection root folder's info objects ids .
        /// </summary>
        /// <returns>
        /// List of <see cref="ICrInfoObjectWrap" />.
        /// </returns>
        public abstract List<ICrInfoObjectWrap> GetConnectionRootFolderContents();

        /// <summary>
        /// Checks if the connection folder whose id is <paramref name="cuid" /> is the connection root.
        /// </summary>
        /// <param name="cuid">The object's id to be checked.</param>
        /// <returns>
        /// True if the check succeed, false if check fails.
        /// </returns>
        public abstract bool ConnectionIsFolderRoot(string cuid);

        /// <summary>
        /// Returns the connections root info object.
        /// </summary>
        /// <returns>
        /// The info object represent the connections root.
        /// </returns>
        public abstract ICrInfoObjectWrap GetConnectionsRootInfoObject();

        /// <summary>
        /// Retrieves the secondary login credential from the BOE ticket.
        /// </summary>
        /// <param name="key">The ticketInfo used for the user to get the login token.</param>
        /// <returns>Secondary login credential from BOE ticket, by key.</returns>
        public abstract string GetSecondaryCredential(string key);

        /// <summary>
        /// Returns the preferred viewing locale of the user.
        /// When authenticating using SSO, this may yield a different result compared to e.g. CMC.
        /// </summary>
        /// <returns>Preferred viewing locale</returns>
        public abstract string GetPreferredViewingLocale();

        /// <summary>
        /// Returns a multilingualized info object based on <see cref="GetPreferredViewingLocale"/>.
        /// </summary>
        /// <param name="id">The BOE id of target object</param>
        /// <returns>The wrapper instance. It' static properties will NOT be available.</returns>
        public abstract ICrInfoObjectWrap GetMultiLanguageInformation(string id);

        /// <summary>
        /// Checks if the session should be reconnected using <paramref name="reconnect"/>.
        /// </summary>
        /// <returns>True if <paramref name="reconnect"/> is true and successfull, or the session was valid in the first place</returns>
        public abstract bool InternalCheckSession(bool reconnect);

        /// <summary>
        /// This member has no documentation. Only the string-in, int-out signature is defined here,
        /// and what happens when a CUID is unknown is left to the implementation.
        /// </summary>
        public abstract int GetIdFromCuid(string cuid);
    }
}
