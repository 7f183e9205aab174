using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using DownloadStatus = BusinessObjects.DSWS.BIPlatform.DownloadStatus;
using InfoObject = BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject;
using DSWSException = BusinessObjects.DSWS.DSWSException;
using FileProperties = BusinessObjects.DSWS.BIPlatform.Desktop.FileProperties;
using Folder = BusinessObjects.DSWS.BIPlatform.Desktop.Folder;
using FavoritesFolder = BusinessObjects.DSWS.BIPlatform.Desktop.FavoritesFolder;
using GenericInfoObject = BusinessObjects.DSWS.BIPlatform.Desktop.GenericInfoObject;
using InfoObjects = BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects;
using ResponseHolder = BusinessObjects.DSWS.BIPlatform.ResponseHolder;
using GetOptions = BusinessObjects.DSWS.BIPlatform.GetOptions;
using Excel = BusinessObjects.DSWS.BIPlatform.Desktop.Excel;
using Powerpoint = BusinessObjects.DSWS.BIPlatform.Desktop.Powerpoint;
using Shortcut = BusinessObjects.DSWS.BIPlatform.Desktop.Shortcut;
using pQuery = BusinessObjects.DSWS.BIPlatform.Desktop.pQuery;
using CustomProperties = BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties;
using CustomPropertiesString = BusinessObjects.DSWS.BIPlatform.Desktop.CustomPropertiesString;
using CheckSumInfo = BusinessObjects.DSWS.BIPlatform.CheckSumInfo;
using UploadStatus = BusinessObjects.DSWS.BIPlatform.UploadStatus;
using CheckSumMethodEnum = BusinessObjects.DSWS.BIPlatform.CheckSumMethodEnum;
using File = System.IO.File;
using Path = System.IO.Path;

namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <summary>
	/// Implements core functionalities of the CrBoePlatformServiceAbstract class based on the BIPlatform BOE Web Service API.
	/// </summary>
	public abstract partial class CrBoePlatformServiceBase : CrBoePlatformServiceAbstract
	{
        #region Members
		/// <summary>
		/// _biPlatformWrap carries every service call in this class. The other fields back lazily
		/// filled properties. _cuid2IdDictionary, when present, caches numeric IDs per CUID for
		/// GetIdFromCuid.
		/// </summary>
		private CrBiPlatformWrap _biPlatformWrap;
	    protected CrSessionWrap SessionWrap;
		private Folder _rootFolder;
	    private FavoritesFolder _userFavoritesFolder;
		private ICrServerInfoWrap _serverInfo;
		private ICrAoPluginInfoObjectWrap _aoPluginInfoObjectWrap;
		private Dictionary<string, int> _cuid2IdDictionary;
        #endregion

        #region Public Overridden Properties

        /// <summary>
        /// All four feature flags in this region return a constant false, so callers take the
        /// disabled path without any server query.
        /// </summary>
        public override bool IsDocumentCachingEnabled
        {
            // is only supported from BI4 on
            get { return false; }
        }

        public override bool AreVariantsSupported
        {
            // is only supported from BI4 on
            get { return false; }
        }

        public override bool AreVariantsEnabled
        {
            // is only supported from BI4 on
            get { return false; }
        }

        public override bool AreGlobalVariantsEnabled
        {
            // is only supported from BI4 on
            get { return false; }
        }

        public ICrServerInfoWrap ServerInfo
        {
            // Filled on first read. GetServerInfo returns null without a session, and a null is
            // not stored, so a later read tries again.
            get { return _serverInfo ?? (_serverInfo = GetServerInfo()); }
        }
        

        private ICrServerInfoWrap GetServerInfo()
        {
            // Without a session there is nothing to ask, so null is returned and ServerInfo stays
            // unset.
            if (SessionWrap == null)
            {
                return null;
            }

            // The profiling scope wraps only the server round trip. When the application, its
            // profiling service or the started scope is null, the using block gets null and
            // nothing is timed.
            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.WaitFor, " GetServerInfo()"))
            {
                return SessionWrap.GetServerInfo();
            }
        }
        #endregion
        #region Constructors
        protected CrBoePlatformServiceBase(CrSessionWrap session)
        {
			// The session is stored before InitService is called, so the wrap is already set while
			// InitService runs.
			SessionWrap = session;
			InitService();
        }
        #endregion
        #region Public Properties

        protected Folder RootFolder
		{
			// The root folder query runs once and its result is kept. A null result is not stored,
			// so the lookup runs again on the next access.
			get { return _rootFolder ?? (_rootFolder = GetRootFolder()); }
        }

	    protected FavoritesFolder UserFavoritesFolder
		{
			// Same lazy pattern as RootFolder: the user's favorites folder is fetched once and
			// kept unless the result was null.
			get { return _userFavoritesFolder ?? (_userFavoritesFolder = GetUserFavoritesFolder()); }
		}

        protected ICrAoPluginInfoObjectWrap AoPluginInfoObjectWrap
		{
			// Lazily wraps the plugin settings object. A null wrap is not kept, so every access
			// retries the query until it succeeds.
			get { return _aoPluginInfoObjectWrap ?? (_aoPluginInfoObjectWrap = GetAoPluginInfoObjectWrap()); }
		}

	    #endregion

        #region Private methods

        private ICrAoPluginInfoObjectWrap GetAoPluginInfoObjectWrap()
        {
            // A missing plugin object is logged at Information level and passed on as null instead
            // of being wrapped.
            GenericInfoObject genericInfoObject = GetAoPluginInfoObject();
            if (genericInfoObject == null)
            {
                CoLogger.Write("BOE: Requested AoPluginInfoObject is null", CoLogger.Severity.Information);
                return null;
            }
            return new CrAoPluginInfoObjectWrap(genericInfoObject);
        }

        private GenericInfoObject GetAoPluginInfoObject()
        {
            // Stays null when Get fails and RaiseException returns, which leads to a null result
            // below.
            ResponseHolder responseHolder = null;

            try
            {
                // Asks for the caching and variant setting columns of app objects of kind
                // AO.PLUGIN. Only the first returned object is used.
                string pathURI = "query://{Select DOCUMENT_CACHING_ENABLED, VARIANTS_ENABLED, GLOBAL_VARIANTS_ENABLED From CI_APPOBJECTS where SI_KIND = 'AO.PLUGIN'}";
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathURI, CoLogger.Severity.Information);
                }
                responseHolder = _biPlatformWrap.Get(pathURI, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            GenericInfoObject genericInfoObject = null;
            if (responseHolder?.InfoObjects.InfoObject != null)
            {
                // The first result is taken. `as` yields null when it is not a GenericInfoObject,
                // which the caller then logs.
                genericInfoObject = responseHolder.InfoObjects.InfoObject[0] as GenericInfoObject;
            }
            return genericInfoObject;
        }

		/// <summary>
		/// Gets the Top Level folders
		/// </summary>
		/// <returns>List of Top Level Folders</returns>
		public override List<ICrInfoObjectWrap> GetTopLevelFolders()
        {
			// The fixed CUID is the same one GetRootFolder queries and IsFolderRoot compares
			// against, so the top-level folders are the children of the root folder.
			return GetTopLevelFolders("ASHnC0S_Pw5LhKFbZ.iA_j4");
        }

		protected List<ICrInfoObjectWrap> GetTopLevelFolders(string folderId)
        {
            List<ICrInfoObjectWrap> folderInfoObjects = null;

			// Reading RootFolder here triggers the lazy root lookup. If the root cannot be found,
			// an empty list is returned and its children are never queried.
			if (RootFolder != null)
			{
		        try
				{
					folderInfoObjects = GetFolderInfoObjects(folderId);
				}
                catch (Exception exc)
		        {
			        CrBoeUtil.RaiseException(exc);
                }
			}
			else
			{
		        folderInfoObjects = new List<ICrInfoObjectWrap>(0);
			}

		    return folderInfoObjects;
        }

		/// <summary>
		/// Calls Get(string, GetOptions) from BiPlatformWrap class
		/// </summary>
		/// <param name="query">Query path</param>
		/// <param name="options">GetOptions</param>
	    protected ResponseHolder PlatformServiceGet(string query, GetOptions options)
        {
	        // Gives subclasses and GetRestBaseUrl the raw Get, with no logging or exception
	        // handling of its own.
	        return _biPlatformWrap.Get(query, options);
        }

		/// <summary>
		/// Gets the Top Level categories
		/// </summary>
		/// <returns>List of Categories</returns>
		public override List<ICrInfoObjectWrap> GetTopLevelCategories()
		{
            InternalCheckSession(true);
			var topLevelCategories = new List<ICrInfoObjectWrap>();

            try
            {
                // Personal categories come first and corporate categories second. Both root
                // objects are renamed locally before wrapping, so the tree shows these fixed
                // labels instead of the names sent by the server.
                InfoObject personalCategoryInfoObject = _biPlatformWrap.GetMyPersonalCategory().InfoObject[0];
                personalCategoryInfoObject.Name = "Personal Categories";
                topLevelCategories.Add(new CrInfoObjectWrap(personalCategoryInfoObject));

                string pathUri = "path://InfoObjects/Categories";
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
                }
                // The first object under the Categories path is taken as the corporate categories
                // root.
                InfoObject toplevelCategoryInfoObject = _biPlatformWrap.Get(pathUri, null).InfoObjects.InfoObject[0];
                toplevelCategoryInfoObject.Name = "Corporate Categories";
                topLevelCategories.Add(new CrInfoObjectWrap(toplevelCategoryInfoObject));
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            return topLevelCategories;
		}

		/// <summary>
		/// Gets the favorites folder contents
		/// </summary>
		/// <returns>List of InfoObjects of favorites folder</returns>
		public override List<ICrInfoObjectWrap> GetMyFavoritesFolder()
		{
            List<ICrInfoObjectWrap> favoritesFolder = null;

            // Unlike the other folder readers, a failure here is only logged as a warning and the
            // method returns null instead of calling RaiseException. A missing favorites folder
            // gives an empty list.
            if (UserFavoritesFolder != null)
			{
				try
				{
					return GetFolderInfoObjects(UserFavoritesFolder.CUID);
				}
                catch (Exception exc)
                {
                    CoLogger.Write("GetMyFavoritesFolder resulted in exception!", exc, CoLogger.Severity.Warning);
				}
			}
			else
			{
				// Empty list rather than null when the user has no favorites folder.
				favoritesFolder = new List<ICrInfoObjectWrap>(0);
			}

			return favoritesFolder;
		}

		/// <summary>
		/// Gets the folder contents
		/// </summary>
        /// <param name="folderId">id of the folder</param>
        /// <returns>List of InfoObjects of the folder</returns>
        public override List<ICrInfoObjectWrap> GetFolderInfoObjects(string folderId)
        {
            // Multilingual retrieval adds SI_ML_NAME and SI_ML_DESCRIPTION to the column list.
            // Both branches read the CI_INFOOBJECTS children of folderId.
            if (BoeConfiguration.Instance.RetrieveMultilingualTexts.Value)
            {
                return GetFolderInfoObjects(folderId, "SI_NAME,SI_KIND,SI_DESCRIPTION,SI_CREATION_TIME,SI_UPDATE_TS,SI_FILES,SI_ML_NAME,SI_ML_DESCRIPTION,SI_CLIENT_VERSION,SI_ALIAS_TARGETPROGID,SI_ALIAS_TARGETID", "CI_INFOOBJECTS");
            }
            return GetFolderInfoObjects(folderId, "SI_NAME,SI_KIND,SI_DESCRIPTION,SI_CREATION_TIME,SI_UPDATE_TS,SI_FILES, SI_CLIENT_VERSION,SI_ALIAS_TARGETPROGID,SI_ALIAS_TARGETID", "CI_INFOOBJECTS");
        }

        public override List<ICrInfoObjectWrap> GetConnectionFolderInfoObjects(string folderId)
        {
            // Connection objects are read from CI_APPOBJECTS. All columns are requested unless
            // explicit column selection is configured, which limits the query to the listed
            // connection fields.
            var cols = "*";
            if (BoeConfiguration.Instance.ExplicitColumnSelection.Value)
                cols = "SI_CUID,SI_ID,SI_NAME,SI_DESCRIPTION,SI_CREATION_TIME,SI_UPDATE_TIME,SI_KIND,SI_PARENT_CUID,SI_OWNER_CUID,SI_OWNER,SI_CONNECTION_PARAMETERS,SI_CONNECTION_TYPE,SI_CONNECTION_DATABASE,SI_CONNECTION_CONNECTSTRING";
            return GetFolderInfoObjects(folderId, cols, "CI_APPOBJECTS");
        }

        /// <summary>
        /// Gets an InfoObject specified by id
        /// </summary>
        /// <param name="id">id of the InfoObject</param>
        /// <param name="cols">BIP query columns</param>
        /// <param name="from">BIP query from clause</param>
        /// <returns></returns>
        protected ICrInfoObjectWrap GetInfoObject(string id, string cols, string from)
        {
            InternalCheckSession(true);
            string pathUri = string.Format("query://{{SELECT " + cols + " FROM " + from + " WHERE SI_CUID = '{0}'}}", id);
			CoLogger.Write("BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
			
			ResponseHolder responseHolder = null;
            try {
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            } catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            // A null holder after a failed Get turns into an empty list, which makes this method
            // return null. Otherwise the first wrapped object is returned.
            List<ICrInfoObjectWrap> ios = CreateInfoObjectList(responseHolder);

            if (ios != null && ios.Count > 0) 
            {
                return ios[0];
            }
			else 
            {
                return null;
            }
        }

        private List<ICrInfoObjectWrap> GetFolderInfoObjects(string folderId, string cols, string from)
        {
            InternalCheckSession(true);
            // Lists the children of the given parent CUID. The answer may span several pages,
            // which CreateInfoObjectList follows.
            string pathUri = String.Format("query://{{SELECT " + cols + " FROM " + from + " WHERE SI_PARENT_CUID = '{0}'}}", folderId);
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
            }
            ResponseHolder responseHolder = null;
            try
            {
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return CreateInfoObjectList(responseHolder);
        }

        public override List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId)
        {
            // Only SI_KIND is requested, which is enough to tell the children's kinds apart
            // without loading their full properties.
            return GetFolderInfoObjectIds(folderId, "SI_KIND", "CI_INFOOBJECTS");
        }

        public override List<ICrInfoObjectWrap> GetConnectionFolderInfoObjectIds(string folderId)
        {
            var cols = "*";
            // Connection children are read from CI_APPOBJECTS with all columns, through the same
            // parent-CUID query as the info object variant.
            return GetFolderInfoObjectIds(folderId, cols, "CI_APPOBJECTS");
        }

        private List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId, string cols, string from)
        {
            InternalCheckSession(true);
            string pathUri = String.Format("query://{{SELECT " + cols + " FROM " + from + " WHERE SI_PARENT_CUID = '{0}'}}", folderId);
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
            }
            ResponseHolder responseHolder = null;
            try
            {
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return CreateInfoObjectList(responseHolder);
        }

        public override List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId, string[] lookupKinds)
        {
            return GetFolderInfoObjectIds(folderId, lookupKinds, "SI_KIND", "CI_INFOOBJECTS");
        }

        public override List<ICrInfoObjectWrap> GetConnectionFolderInfoObjectIds(string folderId, string[] lookupKinds)
        {
            var cols = "*";
            return GetFolderInfoObjectIds(folderId, lookupKinds, cols, "CI_APPOBJECTS");
        }

        private List<ICrInfoObjectWrap> GetFolderInfoObjectIds(string folderId, string[] lookupKinds, string cols, string from)
        {
            InternalCheckSession(true);

            // No kinds means no query at all: an empty list is returned before the server is
            // asked.
            if (lookupKinds == null || lookupKinds.Length == 0)
            {
                return new List<ICrInfoObjectWrap>();
            }

            CrInfoObjectKindMapper mapper = new CrInfoObjectKindMapper();
            // The folder kind always opens the IN list, so subfolders come back together with the
            // requested kinds. For lookupKinds {"Excel"} the clause reads SI_KIND IN('<folder
            // kind>','Excel'), where the folder kind string comes from the mapper.
            StringBuilder kindList = new StringBuilder(" SI_KIND IN('" + mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Folder) + "'");

            foreach (string lookupKind in lookupKinds)
            {
                kindList.Append(",");
                // Each kind is quoted exactly as given, so this overload takes raw kind strings,
                // not enum values.
                kindList.Append("'" + lookupKind + "'");
            }
            kindList.Append(") ");

            string pathUri = string.Format("query://{{SELECT " + cols + " FROM " + from + " WHERE SI_PARENT_CUID = '{0}' and {1}}}", folderId, kindList);
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
				CoLogger.Write("BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
			}

            ResponseHolder responseHolder = null;
            try
            {
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return CreateInfoObjectList(responseHolder);
        }

        public override List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjects(string folderId)
        {
            InternalCheckSession(true);
            // Reads a fixed set of display and alias-target columns for the children of folderId.
            string pathUri = "query://{SELECT SI_NAME,SI_KIND, SI_DESCRIPTION, SI_FILES, SI_ALIAS_TARGETPROGID, SI_ALIAS_TARGETID " +
                            " FROM CI_INFOOBJECTS WHERE SI_PARENT_CUID = '" + folderId + "'}";
			if (CoLogger.IsLogged(CoLogger.Severity.Information))
			{
				CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
			}
			ResponseHolder responseHolder = null;
            try
            {
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return CreateInfoObjectList(responseHolder);
        }

        public override List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjectIds(string folderId)
        {
            InternalCheckSession(true);

            List<ICrInfoObjectWrap> favoriteInfoObjects = null;

            // A null folder id skips the query and gives an empty list.
            if (folderId != null)
            {
                string pathUri = "query://{SELECT SI_KIND " +
                                " FROM CI_INFOOBJECTS WHERE SI_PARENT_CUID = '" + folderId + "'}";
				if (CoLogger.IsLogged(CoLogger.Severity.Information))
				{
					CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
				}

                try
                {
                    ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
                    favoriteInfoObjects = CreateInfoObjectList(responseHolder);
                }
                catch (Exception exc)
                {
                    CrBoeUtil.RaiseException(exc);
                }
            }
            else
            {
                // Empty list for a null folder id, so callers never get null from this branch.
                favoriteInfoObjects = new List<ICrInfoObjectWrap>(0);
            }
            return favoriteInfoObjects;
        }

        public override List<ICrInfoObjectWrap> GetFavoritesFolderInfoObjectIds(string folderId, CrInfoObjectKindMapper.CrInfoObjectKindEnum[] lookupKinds)
        {
            InternalCheckSession(true);

            List<ICrInfoObjectWrap> favoriteInfoObjects = null;

            if (folderId != null)
            {
                // A null or empty kind array returns a fresh empty list only when folderId is set;
                // a null folderId is handled by the else branch below.
                if (lookupKinds == null || lookupKinds.Length == 0)
                {
                    return new List<ICrInfoObjectWrap>();
                }

                // Here the enum values themselves are concatenated and formatted, so each value's
                // enum name becomes the quoted kind string. The string overload instead maps
                // Folder through CrInfoObjectKindMapper.
                StringBuilder kindList = new StringBuilder(" SI_KIND IN('" + CrInfoObjectKindMapper.CrInfoObjectKindEnum.Folder + "'");

                foreach (CrInfoObjectKindMapper.CrInfoObjectKindEnum lookupKind in lookupKinds)
                {
                    kindList.Append(",");
                    kindList.Append(String.Format("'{0}'", lookupKind));
                }
                kindList.Append(") ");

                // The table name, the parent CUID and the kind clause fill placeholders {0}, {1}
                // and {2}. The doubled braces keep the literal URI braces.
                string pathUri = String.Format("query://{{SELECT SI_KIND " +
                                " FROM {0} WHERE SI_PARENT_CUID = '{1}' and {2}}}", "CI_INFOOBJECTS", folderId, kindList);
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
                }

                try
                {
                    ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
                    favoriteInfoObjects = CreateInfoObjectList(responseHolder);
                }
                catch (Exception exc)
                {
                    CrBoeUtil.RaiseException(exc);
                }
            }
            else
            {
                favoriteInfoObjects = new List<ICrInfoObjectWrap>(0);
            }
            return favoriteInfoObjects;
        }

        public override List<ICrInfoObjectWrap> GetCategoryInfoObjectIds(string categoryId)
        {
            InternalCheckSession(true);
            List<ICrInfoObjectWrap> categoryInfoObjects = null;

            if (categoryId != null)
            {
                // Category members are found through SI_PARENT_CUID, like folder children,
                // selecting only SI_KIND.
                string pathUri = "query://{SELECT SI_KIND " +
                                " FROM CI_INFOOBJECTS WHERE SI_PARENT_CUID = '" + categoryId + "'}";
				if (CoLogger.IsLogged(CoLogger.Severity.Information))
				{
					CoLogger.Write("BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
				}

                try
                {
                    ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
                    categoryInfoObjects = CreateInfoObjectList(responseHolder);
                }
                catch (Exception exc)
                {
                    CrBoeUtil.RaiseException(exc);
                }
            }
            else
            {
                categoryInfoObjects = new List<ICrInfoObjectWrap>(0);
            }

			return categoryInfoObjects;
		}

        public override List<ICrInfoObjectWrap> GetCategoryInfoObjects(string categoryId)
        {
            InternalCheckSession(true);
            List<ICrInfoObjectWrap> categoryInfoObjects = null;

            if (categoryId != null)
            {
                // Builds the same SI_KIND-only query as GetCategoryInfoObjectIds, so both methods
                // produce equivalent lists.
                string pathUri = "query://{SELECT SI_KIND " +
                                " FROM CI_INFOOBJECTS WHERE SI_PARENT_CUID = '" + categoryId + "'}";
				if (CoLogger.IsLogged(CoLogger.Severity.Information))
				{
					CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
				}

                try
                {
                    ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
                    categoryInfoObjects = CreateInfoObjectList(responseHolder);
                }
                catch (Exception exc)
                {
                    CrBoeUtil.RaiseException(exc);
                }
            }
            else
            {
                categoryInfoObjects = new List<ICrInfoObjectWrap>(0);
            }

			return categoryInfoObjects;
		}

        public override List<ICrInfoObjectWrap> GetFavoriteFoldersInfoObjectIds(string folderId)
        {
            InternalCheckSession(true);
            List<ICrInfoObjectWrap> favoriteInfoObjects = null;

            if (folderId != null)
            {
                // Same SI_KIND-only child query as GetFavoritesFolderInfoObjectIds(string); a null
                // folder id yields an empty list.
                string pathUri = "query://{SELECT SI_KIND " +
                                " FROM CI_INFOOBJECTS WHERE SI_PARENT_CUID = '" + folderId + "'}";
				if (CoLogger.IsLogged(CoLogger.Severity.Information))
				{
					CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
				}

                try
                {
                    ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
                    favoriteInfoObjects = CreateInfoObjectList(responseHolder);
                }
                catch (Exception exc)
                {
                    CrBoeUtil.RaiseException(exc);
                }
            }
            else
            {
                favoriteInfoObjects = new List<ICrInfoObjectWrap>(0);
            }

			return favoriteInfoObjects;
		}


        protected List<ICrInfoObjectWrap> CreateInfoObjectList(ResponseHolder responseHolder)
        {
            // The result list is created up front, so every early exit returns an empty list
            // rather than null.
            List<ICrInfoObjectWrap> infoObjects = new List<ICrInfoObjectWrap>();

            if (responseHolder == null)
            {
                return infoObjects;
            }

            // The page list decides how many pages exist. Without it nothing is read, even if
            // InfoObjects happens to be filled.
            BusinessObjects.DSWS.BIPlatform.PagingDetails pagingDetails = responseHolder.PagingDetails;
            BusinessObjects.DSWS.BIPlatform.PageInfo[] pageInfos = pagingDetails.PageInfo;
            if (pageInfos == null)
            {
                CoLogger.Write("BOE: No PageInfos contained in ResponseHolder", CoLogger.Severity.Warning);
                return infoObjects;
            }

            InfoObjects lInfoObjects = responseHolder.InfoObjects;
            if (lInfoObjects?.InfoObject == null)
            {
                CoLogger.Write("BOE: No lInfoObjects contained in ResponseHolder", CoLogger.Severity.Warning);
                return infoObjects;
            }

            // Page 0 is the content already in responseHolder, and PageInfo has one entry per
            // page. With three entries, page 0 comes from this response and pages 1 and 2 are
            // fetched in the loop below.
            int noOfPages = pageInfos.GetLength(0);
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write(String.Format("BOE: PagingDetails:  ResultSize: {0} PageSize: {1}",
                    pagingDetails.ResultSize,
                    pagingDetails.PageSize),
                    CoLogger.Severity.Information);
                CoLogger.Write(String.Format("BOE: No of pages: {0}", noOfPages), CoLogger.Severity.Information);
            }

            InfoObject[] curInfoObjects = lInfoObjects.InfoObject;
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("BOE: Retrieving InfoObjects of page 0", CoLogger.Severity.Information);
                CoLogger.Write(String.Format("BOE: No of Info Objects on page {0}", curInfoObjects.Length), CoLogger.Severity.Information);
            }

            foreach (InfoObject infoObject in curInfoObjects)
            {
                // CreateInfoObjectWrap returns null for unsupported objects. These are dropped, so
                // the list holds only wraps.
                ICrInfoObjectWrap infoObjectWrap = CreateInfoObjectWrap(infoObject);
                if (infoObjectWrap != null)
                {
                    infoObjects.Add(infoObjectWrap);
                }
            }

            for (int pageIndex = 1; pageIndex < noOfPages; pageIndex++)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write(String.Format("BOE: Retrieving InfoObjects of page {0}", pageIndex), CoLogger.Severity.Information);
                }

                BusinessObjects.DSWS.BIPlatform.PageInfo pageInfo = pageInfos[pageIndex];
                // Each further page is fetched through its own PageURI. An exception here is not
                // caught in this method and goes to the caller.
                ResponseHolder pageResponseHolder = _biPlatformWrap.Get(pageInfo.PageURI, null);
                InfoObjects pageInfoObject = pageResponseHolder.InfoObjects;

                // A page without objects is logged and skipped, and later pages are still read.
                if (pageInfoObject?.InfoObject == null)
                {
                    CoLogger.Write("BOE: No valid InfoObjects found on page", CoLogger.Severity.Warning);
                    continue;
                }


                InfoObject[] pageCurInfoObjects = pageInfoObject.InfoObject;
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write(String.Format("BOE: No of Info Objects on page {0}", pageCurInfoObjects.Length), CoLogger.Severity.Information);
                }

                foreach (InfoObject infoObject in pageCurInfoObjects)
                {
                    ICrInfoObjectWrap infoObjectWrap = CreateInfoObjectWrap(infoObject);
                    if (infoObjectWrap != null)
                    {
                        infoObjects.Add(infoObjectWrap);
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                // The summary table is built only when Information logging is on, because it sorts
                // and formats every entry.
                string infoObjectsTable = infoObjects
                        .Where(i => i != null)
                        .OrderBy(i => i.Name)
                        .ToTabularString(nameof(ICrInfoObjectWrap.Name), nameof(ICrInfoObjectWrap.Kind), nameof(ICrInfoObjectWrap.Id), "CUID", nameof(ICrInfoObjectWrap.Description));
                CoLogger.Write($"BOE: Found {infoObjects.Count} InfoObjects for Parent {infoObjects.FirstOrDefault()?.Cuid}:\r\n\r\n{infoObjectsTable}", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            }

            return infoObjects;
        }


        /// <summary>
		/// Search for specific infoobjects
		/// </summary>
		/// <param name="queryString">Queryting string</param>
		/// <returns>List of infoobjects</returns>
		public override List<ICrInfoObjectWrap> GetInfoObjects(string queryString)
		{
			// Starts as an empty list, so a response without objects returns an empty list. So
			// does a failed call whose exception RaiseException does not rethrow.
			List<ICrInfoObjectWrap> objectInfos = new List<ICrInfoObjectWrap>();

			InternalCheckSession(true);

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("BOE: BIPlatform.Get PathURI: " + queryString, CoLogger.Severity.Information);
            }

            try
			{
				ResponseHolder resultHolder = _biPlatformWrap.Get(queryString, null);
				if (resultHolder.InfoObjects.InfoObject != null)
				{
					objectInfos = CreateInfoObjectList(resultHolder);
				}
			}
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return objectInfos;
		}

		/// <summary>
		/// Gets the type of the InfoObject specified by Id
		/// </summary>
		/// <param name="infoObjectId">Id of the InfoObject</param>
		/// <param name="infoObjectType">the type of the InfoObject</param>
		/// <returns>Returns the kind/type of the info object</returns>
		public override bool GetInfoObjectType(string infoObjectId, out CrInfoObjectKindMapper.CrInfoObjectKindEnum infoObjectType)
		{
			// Unknown is the out value on every false return, which happens for a null id and for
			// an object that cannot be fetched.
			infoObjectType = CrInfoObjectKindMapper.CrInfoObjectKindEnum.Unknown;

			if (infoObjectId == null)
			{
				return false;
			}

			// Fetches the full object by CUID only to read its Kind string, which the mapper then
			// converts.
			ICrInfoObjectWrap infoObject = GetInfoObject(infoObjectId);
			if (infoObject == null)
			{
				return false;
			}

			CrInfoObjectKindMapper kindMapper = new CrInfoObjectKindMapper();
            infoObjectType = kindMapper.InfoObjectKindEnumFromString(infoObject.Kind);

			return true;
		}

		/// <summary>
		/// Retrieve a specific InfoObject
		/// </summary>
		/// <param name="id">Id of InfoObject</param>
		/// <returns>The Infoobject specified by Id</returns>
        public override ICrInfoObjectWrap GetInfoObject(string id)
		{
			return GetInfoObject(id, false);
		}

		/// <summary>
		/// Retrieve a specific InfoObject
		/// </summary>
		/// <param name="id">Id of InfoObject</param>
		/// <param name="withStaticProperties">true to receive static properties along with this the info object</param>
		/// <returns>The Infoobject specified by Id</returns>
        public override ICrInfoObjectWrap GetInfoObject(string id, bool withStaticProperties)
		{
			InternalCheckSession(true);

			InfoObject infoObject = withStaticProperties ? InternalGetInfoObject(id, "@static") : InternalGetInfoObject(id);
		    if (infoObject == null)
		    {
		        // Null when the object is not found, including the FWM 03005 case that
		        // InternalGetInfoObject reports to the user.
		        return null;
		    }

		    // May still be null for kinds CreateInfoObjectWrap does not support.
		    var infoObjectWrap = CreateInfoObjectWrap(infoObject);

		    return infoObjectWrap;
		}

		public override ICrInfoObjectWrap GetMultiLanguageInformation(string id)
		{
			// Returns null at this level; subclasses may override it.
			return null;
		}

		protected virtual ICrInfoObjectWrap CreateInfoObjectWrap(InfoObject infoObject)
		{
		    // A null object is logged and rejected before any type test.
		    if (infoObject == null)
		    {
		        CoLogger.Write("iInfoObject == null", CoLogger.Severity.Warning);
		        return null;
		    }

		    ICrInfoObjectWrap infoObjectWrap = null;

		    Powerpoint powerpoint;
		    // Checks run in a fixed order. First come the concrete Excel, Powerpoint and pQuery
		    // types, then kind strings for connections, shortcuts and variants, and a plain
		    // CrInfoObjectWrap is the fallback. An object that matches an earlier test never
		    // reaches a later one.
		    Excel excel = infoObject as Excel;
		    if (excel != null)
		    {
		        infoObjectWrap = new CrExcelInfoObjectWrap(excel);
		    }
		    else if ((powerpoint = infoObject as Powerpoint) != null)
		    {
		        infoObjectWrap = new CrPowerpointInfoObjectWrap(powerpoint);
		    }
		    else if (infoObject is pQuery)
		    {
		        infoObjectWrap = new CrPQueryInfoObjectWrap(infoObject);
		    }
		    else if ((infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.CommonConnection)) ||
				     (infoObject.Kind == "CCIS.DataConnection"))
		    {
                //BIP4 "OlapConnection" and BI/CR3 "CCIS.DataConnection"
		        CrOlapConnectionInfoObjectWrap olapConnectionInfoObjectWrap = new CrOlapConnectionInfoObjectWrap(infoObject);
		        // Connections whose ConnectionType is Unsupported leave infoObjectWrap null, so
		        // they are dropped and reported as unsupported.
		        if (olapConnectionInfoObjectWrap.ConnectionType != CrConnectionTypes.Unsupported)
		        {
		            infoObjectWrap = olapConnectionInfoObjectWrap;
		        }
		    }
            else if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Shortcut))
		    {
		        Shortcut shortcut;
		        // An object whose Kind says Shortcut but which is not a Shortcut instance yields
		        // null.
		        if ((shortcut = infoObject as Shortcut) != null)
		        {
		            infoObjectWrap = new CrBoeShortcutInfoObjectWrap(shortcut);
		        }
		    }
            else if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.BIVariant))
            {
                GenericInfoObject genericInfoObject;
                // An object of variant kind that is not a GenericInfoObject yields null as well.
                if ((genericInfoObject = infoObject as GenericInfoObject) != null)
                {
                    infoObjectWrap = new CrBiVariantInfoObjectWrap(genericInfoObject);
                }
            }
		    else
		    {
		        infoObjectWrap = new CrInfoObjectWrap(infoObject);
		    }

		    // Runs for every outcome, including null, so skipped objects are reported.
		    LogInfoObjectWrap(infoObjectWrap, infoObject);

		    return infoObjectWrap;
		}

	    protected void LogInfoObjectWrap(ICrInfoObjectWrap infoObjectWrap, InfoObject infoObject)
	    {
	        // For a CrInfoObjectWrap, ReadInfoObject is called and nothing is logged. Any other
	        // wrap, including null, leads to the skip message when Information logging is on.
	        CrInfoObjectWrap crInfoObjectWrap = infoObjectWrap as CrInfoObjectWrap;
	        if (crInfoObjectWrap != null)
	        {
	            crInfoObjectWrap.ReadInfoObject();
	        }
	        else if (CoLogger.IsLogged(CoLogger.Severity.Information))
	        {
	            string msg = null;
	            // With a null InfoObject, msg stays null and nothing is written.
	            if (infoObject != null)
	            {
	                if (!String.IsNullOrEmpty(infoObject.Name))
	                    msg = "Skipped unsupported info object " + @infoObject.Name;
	                else
	                    // Just in case we ever get a mystery object with no name
	                    msg = "Skipped unsupported nameless info object ";
	                if (!String.IsNullOrEmpty(infoObject.Kind))
	                    msg += " of type " + @infoObject.Kind;
	                else
	                    // Not likely, but anything's possible
	                    msg += " of unknown type";
	            }
	            if (!String.IsNullOrEmpty(msg))
	            {
	                CoLogger.Write(msg, CoLogger.Severity.Information);
	            }
	        }
	    }

	    /// <summary>
		/// Retrieve all OlapConnections
		/// </summary>
		/// <returns>List of OlapConnections</returns>
		public override List<ICrOlapConnectionInfoObjectWrap> GetOlapConnections()
		{
			// Every CommonConnection app object is wrapped as an OLAP connection here. The
			// ConnectionType filter of CreateInfoObjectWrap is not applied, so unsupported
			// connection types are included.
			List<ICrOlapConnectionInfoObjectWrap> olapConnections = new List<ICrOlapConnectionInfoObjectWrap>();

			InternalCheckSession(true);
			try
			{
				string pathUri = "query://{SELECT * FROM CI_APPOBJECTS WHERE SI_KIND = 'CommonConnection'}";
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
                }
                ResponseHolder responseHolder = _biPlatformWrap.Get(pathUri, null);
				if (responseHolder.InfoObjects.InfoObject != null)
				{
					foreach (InfoObject infoObject in responseHolder.InfoObjects.InfoObject)
					{
						CrOlapConnectionInfoObjectWrap olapConnectionInfoObject = new CrOlapConnectionInfoObjectWrap(infoObject);

                        olapConnections.Add(olapConnectionInfoObject);
					}
				}
			}
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            return olapConnections;
		}

		/// <summary>
		/// Retrieve connection security information
		/// </summary>
		public override List<CoBoeSsoInfo> GetSsoInfoObjects()
		{
			// Stays null until a custom property is seen. A missing object or missing properties
			// return null, while properties without an SNC group return an empty list.
			List<CoBoeSsoInfo> aSsoInfo = null;

			InternalCheckSession(true);
			try
			{
				const string pathUri = "query://{SELECT * FROM CI_APPOBJECTS WHERE SI_NAME = '__SAPSEC_PUBLIC_INFO__'}";
				
				if (CoLogger.IsLogged(CoLogger.Severity.Information))
				{
					CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
				}
				
				// Only the first matching object is read. `?[0]` gives null when no InfoObject
				// array came back.
				var sapPublicInfoObject = (GenericInfoObject)_biPlatformWrap.Get(pathUri, null).InfoObjects.InfoObject?[0];
				if (sapPublicInfoObject?.CustomProperties.Items != null)
				{
					foreach (var oProp in (object[])sapPublicInfoObject.CustomProperties.Items)
					{
						aSsoInfo = aSsoInfo ?? new List<CoBoeSsoInfo>();
						
						// Only the property group named SNC is read, and each of its children
						// gives one CoBoeSsoInfo entry.
						if (oProp is CustomProperties sncProps && sncProps.nameID == "SNC")
						{
							foreach (var oSncProps in (object[])sncProps.Items)
							{
								var ssoInfo = new CoBoeSsoInfo();
								var subProps = (CustomProperties)oSncProps;
								// The name is split at the word "CLNT". The client is taken from
								// piece 1 and the SID from piece 0, so a name without "CLNT"
								// throws here.
								string[] sNameIds = subProps.nameID.Split(new[] { "CLNT" }, StringSplitOptions.None);
								ssoInfo.SncClient = sNameIds[1];
								ssoInfo.SncSid = sNameIds[0];

								// Only SNC_PARTNERNAME and SNC_QOP are copied and other names are
								// ignored. Every item must be a CustomPropertiesString, because
								// the foreach casts each one.
								foreach (CustomPropertiesString sncProp in (object[])subProps.Items)
								{
                                    switch (sncProp.nameID)
									{
										case "SNC_PARTNERNAME":
											ssoInfo.SncPartnerName = sncProp.Value;
											break;
										case "SNC_QOP":
											ssoInfo.SncQuality = sncProp.Value;
											break;
									}
								}
								
								aSsoInfo.Add(ssoInfo);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
                CrBoeUtil.RaiseException(exc);
			}

			return aSsoInfo;
		}

        private InfoObject InternalGetInfoObject(string id)
        {
            return InternalGetInfoObject(id, string.Empty);
        }

        private InfoObject InternalGetInfoObject(string id, string operatorsSuffix)
        {
            InfoObject io = null;
            // The id is trimmed at its first '/' before the URI is built.
            id = CleanupCuid(id);
            string pathUri = string.IsNullOrEmpty(operatorsSuffix) ? "cuid://<" + id + ">" : "cuid://<" + id + ">" + operatorsSuffix;
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
            }

            try
            {
                var resultHolder = _biPlatformWrap.Get(pathUri, null);
                if (resultHolder.InfoObjects.InfoObject != null)
                {
                    io = resultHolder.InfoObjects.InfoObject[0];
                }
            }
            catch (DSWSException dswsExceptions)
            {
                // CauseID FWM 03005 becomes a localized error message for the user, and the method
                // returns null instead of raising. Any other service error goes to RaiseException.
                if (dswsExceptions.CauseID.Equals("FWM 03005"))
                {
                    string localizedExceptionMessage = CoLanguageOptions.GetLocalizedText("msg.GetBoeInfoObjectFailed", "Cannot retrieve InfoObject from BIP server, Info Object ID is");
                    CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Error, localizedExceptionMessage + " " + id);

                    CoSession.Instance.Messenger.Add(msg);
                }
                else
                {
                    CrBoeUtil.RaiseException(dswsExceptions);
                }
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            // Logged for hits and misses alike; a miss shows <null>.
            CoLogger.Write($"BOE: Retrieved InfoObject '{io?.CUID ?? "<null>"}' ({io?.Name}) from server.", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            return io;
        }

        private static string CleanupCuid(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return id;
            }

            // Example: "Ab1/child" has '/' at index 3, so "Ab1" is returned. Ids without '/' and
            // empty ids come back unchanged.
            int charPos = id.IndexOf("/", StringComparison.Ordinal);
            if (charPos < 0)
            {
                return id;
            }

            CoLogger.Write("BOE: Provided CUID seems to be wrong: " + id + " Cut it and use the first part before the first '/' char!", CoLogger.Severity.Information);

            return id.Substring(0, charPos);
        }

	    /// <summary>
		/// Downloads an InfoObject spectified by Id to the filesystem
		/// </summary>
		/// <param name="id">Id of the InfoObject</param>
		/// <param name="filepath">Path to where the InfoObject should be saved</param>
		public override void DownloadFile(string id, string filepath)
		{
		    // Set to false by any caught failure, which suppresses the success log at the end.
		    bool fileIsValid = true;

		    InternalCheckSession(true);
			string downloadId = null;
			try
			{
				// A download session is opened first. Its id addresses every chunk and is closed
				// with FinishDownload.
				downloadId = _biPlatformWrap.StartSingleDownload(id);
				// The first chunk starts at position 0, and each later request uses
				// NextReferencePosition from the previous status until EndOfFile is set.
				// FileMode.Create overwrites an existing file.
				DownloadStatus downloadStatus = _biPlatformWrap.DownloadFile(downloadId, 0);
			    using (FileStream fs = new FileStream(filepath, System.IO.FileMode.Create))
			    {
			        using (BinaryWriter bw = new BinaryWriter(fs))
			        {
			            bw.Write(downloadStatus.BinaryData);
			            while (!downloadStatus.EndOfFile)
			            {
			                downloadStatus = _biPlatformWrap.DownloadFile(downloadId, downloadStatus.NextReferencePosition);
			                bw.Write(downloadStatus.BinaryData);
			            }
			        }
			    }
			}
			catch (Exception exc)
			{
			    fileIsValid = false;
			    CrBoeUtil.RaiseException(exc);
			}
			finally
			{
				try
				{
					// Runs after success and failure alike, so the server-side download is closed.
					// A failure here also marks the file invalid.
					_biPlatformWrap.FinishDownload(downloadId);
				}
				catch (Exception exc)
				{
				    fileIsValid = false;
				    CrBoeUtil.RaiseException(exc);
				}
			}

		    // The success line is written only when no step failed and the target file exists.
		    if (fileIsValid && File.Exists(filepath))
		    {
		        CoLogger.Write("BOE: Successfully downloaded file " + id + " to '" + filepath + "'", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
		    }
		}

	    /// <summary>
		/// Uploading an InfoObject
		/// </summary>
		/// <param name="id">Id of the InfoObject to upload</param>
		/// <param name="filePath">The path to the InfoObject to upload</param>
		public override void UploadFile(string id, string filePath)
		{
			InternalCheckSession(true);
			// The object is fetched before the upload to get its kind, name, CUID and stored file
			// entries. GetFileProperties throws outside the try block for a null object and for
			// any kind other than Excel or Powerpoint.
			InfoObject infoObject = InternalGetInfoObject(id);

			FileProperties infoObjectProperties = GetFileProperties(infoObject);

			try
			{
                // Chunk size comes from DataSourceConfiguration.
                int bufferSize = new DataSourceConfiguration().BipSequentialDataTransferBufferSize.Value;

				CheckSumInfo checkSumInfo = new CheckSumInfo();
				// Every chunk is sent with the same CheckSumInfo, which names Fletcher16 and holds
				// a one-byte value array.
				checkSumInfo.CheckSumMethod = CheckSumMethodEnum.Fletcher16;
				checkSumInfo.CheckSumValue = new byte[1];

				UploadStatus uploadStatus = new UploadStatus();
				// The server hands out an upload id that ties all chunks and FinishSingleUpload
				// together.
				uploadStatus.UploadID = _biPlatformWrap.StartUpload();

				int curPos = 0;
				byte[] bytesToUpload = new byte[bufferSize];

				using (FileStream inFileStream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
				{
                    long fileSize = inFileStream.Length;
                    CoLogger.Write($"BOE: Current FileStream.Length for upload: {fileSize} ", CoLogger.Severity.Information);
                    CoLogger.Write($"BOE: Buffer size for sequential upload: {bufferSize} ", CoLogger.Severity.Information);
                    // Full buffers are sent while more than one buffer remains. With a buffer of 4
                    // and a 10-byte file, two 4-byte chunks go out (curPos 4, then 8) and the
                    // remaining 2 bytes follow below. An 8-byte file gives one loop chunk plus a
                    // final 4-byte chunk.
                    while (inFileStream.Length - curPos > bufferSize)
					{
			            int read = inFileStream.Read(bytesToUpload, 0, bufferSize);

                        uploadStatus = _biPlatformWrap.UploadFile(uploadStatus.UploadID, checkSumInfo, bytesToUpload);

                        curPos += read;
                    }

                    // The remainder is sent as the final chunk. For an empty file the loop never
                    // runs and this chunk has zero bytes.
                    bytesToUpload = new byte[inFileStream.Length - curPos];

                    inFileStream.Read(bytesToUpload, 0, (int)inFileStream.Length - curPos);

                    uploadStatus = _biPlatformWrap.UploadFile(uploadStatus.UploadID, checkSumInfo, bytesToUpload);

                    inFileStream.Close();
				}

                // GetExtension includes the dot, e.g. ".xlsx", and is empty when the path has
                // none.
                string extension = Path.GetExtension(filePath) ?? string.Empty;
				// Without stored file entries, the server file is named from the object name plus
				// the local extension, e.g. "Report" and ".xlsx" give "Report.xlsx". Otherwise the
				// first stored file name is reused, and it gets the local extension only if it has
				// none.
				if (infoObjectProperties?.Files == null || infoObjectProperties.Files.Length == 0)
			    {
                    uploadStatus = _biPlatformWrap.FinishSingleUpload(uploadStatus.UploadID, infoObject.Name + extension, infoObject.CUID);
                }
                else
                {
                    String fileName = infoObjectProperties.Files[0].Name;
                    if (!Path.HasExtension(fileName))
                        fileName = fileName + extension;
                    uploadStatus = _biPlatformWrap.FinishSingleUpload(uploadStatus.UploadID, fileName, infoObject.CUID);
                }
            }
			catch (Exception exc)
			{
                CrBoeUtil.RaiseException(exc);
			}
		}

		protected virtual FileProperties GetFileProperties(InfoObject infoObject)
		{
            // A null object throws here, before any kind test.
            if (infoObject == null)
		    {
		        throw new ArgumentNullException(nameof(infoObject));
		    }

			FileProperties infoObjectProperties;
			Excel excel;
			Powerpoint powerpoint;

			// Only Excel and Powerpoint objects carry FileProperties here. Every other kind
			// throws, which stops UploadFile before any upload starts.
			if ((excel = infoObject as Excel) != null)
			{
				infoObjectProperties = excel.FileProperties;
			}
			else if ((powerpoint = infoObject as Powerpoint) != null)
			{
				infoObjectProperties = powerpoint.FileProperties;
			}
			else
			{
				throw new Exception("InfoObject Kind is not supported");
			}

			return infoObjectProperties;
		}

		/// <summary>
		/// Deleting an InfoObjects
		/// </summary>
		/// <param name="infoObject">The InfoObject to delete</param>
        public override void Delete(ICrInfoObjectWrap infoObject)
		{
		    // The wrap must be a CrInfoObjectWrap, because the cast below throws
		    // InvalidCastException otherwise.
		    if (infoObject == null)
		    {
		        throw new ArgumentNullException(nameof(infoObject));
		    }

		    // The service takes batches, so the single object is sent in a one-element InfoObjects
		    // array.
		    InfoObjects infoObjects = new InfoObjects();
			infoObjects.InfoObject = new InfoObject[1];
			infoObjects.InfoObject[0] = ((CrInfoObjectWrap) infoObject).InfoObject;

			try
			{
				_biPlatformWrap.Delete(infoObjects);
			}
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
        }

		/// <summary>
		/// update an infoObject
		/// </summary>
        public override void Update(ICrInfoObjectWrap infoObject)
		{
			// Same cast rule as Delete. ReadInfoObject is called on the wrap before its underlying
			// InfoObject is sent.
			CrInfoObjectWrap crInfoObject = (CrInfoObjectWrap)infoObject;
			crInfoObject.ReadInfoObject();
			Update(crInfoObject.InfoObject);
		}

		private void Update(InfoObject infoObject)
		{
		    if (infoObject == null)
		    {
		        throw new ArgumentNullException(nameof(infoObject));
		    }

		    InfoObjects infoObjects = new InfoObjects();
			infoObjects.InfoObject = new InfoObject[1];
			// One-element batch, as in Delete and InternalCreateInfoObject.
			infoObjects.InfoObject[0] = infoObject;

			try
			{
				_biPlatformWrap.Update(infoObjects);
			}
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
		}

		protected string InternalCreateInfoObject(InfoObject infoObject)
		{
			try
			{
				// The CUID is generated by the server and written into the object before Create,
				// so the returned CUID is the one the new object was created with.
				infoObject.CUID = _biPlatformWrap.GenerateCuid();
				InfoObjects infoObjects = new InfoObjects();
				infoObjects.InfoObject = new InfoObject[1];
				infoObjects.InfoObject[0] = infoObject;
				_biPlatformWrap.Create(infoObjects);
			}
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
	        return infoObject.CUID;
		}

		protected void SetBaseValues(string name, string description, string parentId, InfoObject infoObject)
		{
			// Only the name, the description and the parent link are set; all other fields keep
			// the values of the fresh object.
			infoObject.Name      = name;
			infoObject.Description = description;
			infoObject.ParentCUID = parentId;
		}

	    private string CreateInfoObject_WithCustomProperty(InfoObject infoObject, string name, string description, string parentId)
	    {
	        // Office objects also get the client-version custom property before creation, while
	        // folders and categories go through CreateInfoObject without it.
	        InternalCheckSession(true);
	        SetBaseValues(name, description, parentId, infoObject);

	        SetCustomPropertyValuesOfficeObject(infoObject);
	        return InternalCreateInfoObject(infoObject);
	    }

        protected string CreateInfoObject(InfoObject infoObject, string name, string description, string parentId)
        {
	        InternalCheckSession(true);
	        SetBaseValues(name, description, parentId, infoObject);
	        return InternalCreateInfoObject(infoObject);
        }

	    /// <summary>
	    /// creates the Excel InfoObject
	    /// </summary>
	    /// <param name="name">InfoObject Name</param>
	    /// <param name="description">InfoObject Description</param>
	    /// <param name="parentId">ID of the parent folder or category</param>
	    /// <returns></returns>
	    public override string CreateExcelInfoObject(string name, string description, string parentId)
	    {
	        // A new Excel object goes through the custom-property path, so SI_CLIENT_VERSION is
	        // set before creation.
	        return CreateInfoObject_WithCustomProperty(new Excel(), name, description, parentId);
	    }

	    /// <summary>
	    /// creates the Powerpoint InfoObject
	    /// </summary>
	    /// <param name="name">InfoObject Name</param>
	    /// <param name="description">InfoObject Description</param>
	    /// <param name="parentId">ID of the parent folder or category</param>
	    /// <returns></returns>
	    public override string CreatePowerpointInfoObject(string name, string description, string parentId)
	    {
	        return CreateInfoObject_WithCustomProperty(new Powerpoint(), name, description, parentId);
	    }

		/// <summary>
		/// creates the Folder InfoObject
		/// </summary>
		/// <param name="name">InfoObject Name</param>
		/// <param name="description">InfoObject Description</param>
		/// <param name="parentId">ID of the parent folder or category</param>
		/// <returns></returns>
		public override string CreateFolderInfoObject(string name, string description, string parentId)
		{
			return CreateInfoObject(new Folder(), name, description, parentId);
		}

		/// <summary>
		/// creates the Category InfoObject
		/// </summary>
		/// <param name="name">InfoObject Name</param>
		/// <param name="description">InfoObject Description</param>
		/// <param name="parentId">ID of the parent folder or category</param>
		/// <returns></returns>
		public override string CreateCategoryInfoObject(string name, string description, string parentId)
		{
			return CreateInfoObject(new Custom.Category(), name, description, parentId);
		}

		/// <summary>
		/// creates the Personal Category InfoObject
		/// </summary>
		/// <param name="name">InfoObject Name</param>
		/// <param name="description">InfoObject Description</param>
		/// <param name="parentId">ID of the parent folder or category</param>
		/// <returns></returns>
	    public override string  CreatePersonalCategoryObject(string name, string description, string parentId)
		{
			return CreateInfoObject(new Custom.PersonalCategory(), name, description, parentId);
		}

        /// <summary>
		/// creates the PQuery InfoObject
		/// </summary>
		/// <param name="name">InfoObject Name</param>
		/// <param name="description">InfoObject Description</param>
		/// <param name="parentId">ID of the parent folder or category</param>
		/// <returns></returns>
        public override string CreatePqueryObject(string name, string description, string parentId)
        {
            // Returns null at this level, and no object is created.
            return null;
        }

		/// <summary>
		/// checks the session of a given system
		/// </summary>
		/// <param name="reconnect">if set to <c>true</c> [reconnect].</param>
		/// <returns></returns>
		public override bool InternalCheckSession(bool reconnect)
		{
			// Returns true whatever reconnect is, without checking or reconnecting; subclasses may
			// override it.
			return true;
		}

        public override int GetIdFromCuid(string cuid)
        {
            // When the cache dictionary exists and holds the CUID, the cached ID is returned
            // without a server call.
            if (_cuid2IdDictionary != null && _cuid2IdDictionary.ContainsKey(cuid))
            {
                return _cuid2IdDictionary[cuid];
            }

            ResponseHolder responseHolder = null;
            try
            {
                // Searches the info, app and system object tables together for the SI_ID of the
                // given CUID.
                string pathUri = "query://{Select SI_ID From CI_INFOOBJECTS, CI_APPOBJECTS, CI_SYSTEMOBJECTS where SI_CUID = '" + cuid + "'}";
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
                }

                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            InfoObject lInfoObject = null;
            if (responseHolder?.InfoObjects.InfoObject != null)
            {
                lInfoObject = responseHolder.InfoObjects.InfoObject[0];
            }

            // When the cache exists, a found ID is stored in it before returning. A missing object
            // throws InvalidOperationException either way.
            if (_cuid2IdDictionary != null)
            {
                if (lInfoObject == null)
                    throw new InvalidOperationException("InfoObject is null");
                _cuid2IdDictionary[cuid] = lInfoObject.ID;
            }

            if (lInfoObject == null)
                throw new InvalidOperationException("InfoObject is null");
            return lInfoObject.ID;
        }

        private Folder GetRootFolder()
        {
            ResponseHolder responseHolder = null;
            try
            {
                // Queries the name and kind of the fixed root folder CUID that GetTopLevelFolders
                // and IsFolderRoot also use.
                string pathUri = "query://{Select SI_NAME,SI_KIND From CI_INFOOBJECTS where SI_CUID = 'ASHnC0S_Pw5LhKFbZ.iA_j4'}";
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("BOE: BIPlatform.Get PathURI: " + pathUri, CoLogger.Severity.Information);
                }
                responseHolder = _biPlatformWrap.Get(pathUri, null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            InfoObject folderInfoObject = null;
            if (responseHolder?.InfoObjects.InfoObject != null)
            {
                folderInfoObject = responseHolder.InfoObjects.InfoObject[0];
            }

            // No result gives null, and the cast throws if the object is not a Folder.
            return (Folder)folderInfoObject;
        }

        private static void SetCustomPropertyValuesOfficeObject(InfoObject infoObject)
        {
            if (infoObject == null)
            {
                return;
            }

            CustomProperties customProperties;

            Excel excel = infoObject as Excel;
            if (excel != null)
            {
                // A missing property container is created so that Items can be set on it.
                if (excel.CustomProperties == null)
                {
                    excel.CustomProperties = new CustomProperties();
                }
                customProperties = excel.CustomProperties;
            }
            else
            {
                Powerpoint powerpoint = infoObject as Powerpoint;
                if (powerpoint != null)
                {
                    if (powerpoint.CustomProperties == null)
                    {
                        powerpoint.CustomProperties = new CustomProperties();
                    }
                    customProperties = powerpoint.CustomProperties;
                }
                else
                {
                    return;
                }
            }

            // Items is replaced by a one-element array, so any custom properties the object
            // already had are dropped. The only entry is SI_CLIENT_VERSION with the value "2.0".
            customProperties.Items = new object[1];
            CustomPropertiesString clientVersion = new CustomPropertiesString();
            clientVersion.nameID = "SI_CLIENT_VERSION";
            clientVersion.Value = "2.0";
            ((object[])customProperties.Items)[0] = clientVersion;
        }

        private FavoritesFolder GetUserFavoritesFolder()
        {
            InfoObjects lInfoObjects = null;
            try
            {
                lInfoObjects = _biPlatformWrap.GetMyFavoriteFolder();
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            InfoObject fInfoObject = null;
            if (lInfoObjects != null)
            {
                // The first object returned is taken as the user's favorites folder, and the cast
                // below throws if it is of another type.
                fInfoObject = lInfoObjects.InfoObject[0];
            }
            return (FavoritesFolder)fInfoObject;
        }

    
		private static string GetServiceUrl(string sessionUrl, string wsName)
		{
			// Cuts the length of "Session" off the end of the session URL and appends wsName, e.g.
			// "base/Session" with "BIPlatform" gives "base/BIPlatform". The ending is not checked,
			// so the last seven characters are removed whatever they are.
			return sessionUrl.Substring(0, sessionUrl.Length - "Session".Length) + wsName;
		}

        public string GetRestBaseUrl()
        {
	        string restBaseUrl = null;
            // Asks for SI_ACCESS_URL of one fixed app object CUID. Null is returned when no object
            // or no custom properties come back.
            var response = PlatformServiceGet("query://{SELECT SI_ACCESS_URL FROM CI_APPOBJECTS WHERE SI_CUID='AZpJlb9HDtxPjLHwEmF8xD8'}", null);
            if (response.InfoObjects?.InfoObject == null) {
	            return null;
            }

            GenericInfoObject resObj = response.InfoObjects.InfoObject[0] as GenericInfoObject;
	        if (resObj?.CustomProperties == null) {
		        return null;
	        }

	        // The first custom string named SI_ACCESS_URL wins. Every item must be a
	        // CustomPropertiesString, because the foreach casts each one.
	        foreach (CustomPropertiesString prop in (object[])resObj.CustomProperties.Items) {
                if (prop.nameID.Equals("SI_ACCESS_URL")) {
                    restBaseUrl = prop.Value;
                    break;
                }
            }

            return restBaseUrl;
		}

        public override List<ICrInfoObjectWrap> SearchBrowsingObject(string searchString, 
			CrInfoObjectKindMapper.CrInfoObjectKindEnum[] browsingObject, 
			bool searchByName, 
			bool searchByDescription)
        {
            ResponseHolder responseHolder = null;
            
			// An empty search string, or no kinds below, returns null rather than an empty list.
			if (string.IsNullOrEmpty(searchString))
			{
				return null;
			}

			if (browsingObject == null || browsingObject.Length == 0)
			{
				return null;
			}

			try
            {
                // '*' wildcards become '%' and single quotes are doubled, e.g. O'Neil* becomes
                // O''Neil%.
                string search = EscapeQueryLiteral(searchString.Replace('*', '%'));

                CrInfoObjectKindMapper mapper = new CrInfoObjectKindMapper();
                StringBuilder pathUri = new StringBuilder("query://{Select SI_NAME, SI_ML_NAME, SI_KIND, SI_DESCRIPTION, SI_ML_DESCRIPTION, SI_FILES From ");
                // The first kind opens the IN list and the loop appends the rest, which relies on
                // the non-empty check above.
                pathUri.Append("CI_INFOOBJECTS Where  SI_KIND IN ('" + mapper.InfoObjectKindEnumToString(browsingObject[0]) + "'");
                for (int i = 1; i < browsingObject.Length; ++i)
                {
                    pathUri.Append(",'" + mapper.InfoObjectKindEnumToString(browsingObject[i]) + "'");
                }
				pathUri.Append(") And ");

				// A name-only or description-only search uses that column alone. With both flags
				// set, or neither, both columns are searched with OR.
				if (searchByName && !searchByDescription)
                {
	                pathUri.Append("SI_NAME like '" + search + "'");
                }
				else if (searchByDescription && !searchByName)
				{
					pathUri.Append("SI_Description like '" + search + "'");
				}
				else
				{
					pathUri.Append("(SI_NAME like '" + search + "' Or SI_Description like '" + search + "')");
				}

                // Results are limited to descendants of the roots given in the SI_ID list. The
                // user's favorites folder ID is added to that list when the folder exists.
                pathUri.Append(" And Descendants(\"SI_NAME = 'Folder Hierarchy'\", \"SI_ID=23");
                if (UserFavoritesFolder != null)
                {
                    pathUri.Append(string.Format(" OR SI_ID={0}", UserFavoritesFolder.ID));
                }
                pathUri.Append("\")");
                // Instances are excluded with SI_INSTANCE=0 unless configuration asks to include
                // them.
                if (!BoeConfiguration.Instance.IncludeInstancesInInfoObjectSearchResult.Value)
                {
                    pathUri.Append(" And SI_INSTANCE=0");
                }
                pathUri.Append("}");

                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write(String.Format("BIPlatform.Get PathURI: {0}", pathUri), CoLogger.Severity.Information);
                }

                responseHolder = _biPlatformWrap.Get(pathUri.ToString(), null);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }
            // A null holder after a failed query becomes an empty list here.
            return CreateInfoObjectList(responseHolder);
        }

        private static string EscapeQueryLiteral(string value)
        {
            // A null value passes through as null.
            return value?.Replace("'", "''");
        }

        public override bool IsFavoritesRoot(string cuid)
        {
            // False when no favorites folder is found; otherwise an exact, case-sensitive CUID
            // comparison.
            return (UserFavoritesFolder != null)
				   && UserFavoritesFolder.CUID.Equals(cuid);
        }

        public override bool IsFolderRoot(string cuid)
        {
            // Compares against the same fixed root CUID used by GetTopLevelFolders and
            // GetRootFolder.
            return ("ASHnC0S_Pw5LhKFbZ.iA_j4".Equals(cuid));
        }

	    public override bool ConnectionIsFolderRoot(string cuid)
	    {
		    return false;
	    }

	    public override ICrInfoObjectWrap GetFavoriteRootInfoObject()
        {
            if (UserFavoritesFolder == null)
            {
                return null;
            }
            // Each call makes a new wrap around the cached favorites folder object.
            return new CrInfoObjectWrap(UserFavoritesFolder);
        }

        public override ICrInfoObjectWrap GetFolderRootInfoObject()
        {
            if (RootFolder == null)
            {
                return null;
            }
            // Each call makes a new wrap around the cached root folder; null when the root was not
            // found.
            return new CrInfoObjectWrap(RootFolder);
        }

	    public override string GetSapAssertionTicket(string sid)
	    {
		    return null;
	    }

	    public override string GetSamlAssertionTicket(string host, int port)
	    {
		    return null;
	    }

	    public override string GetSecondaryCredential(string key)
	    {
		    return null;
	    }

	    public override List<ICrInfoObjectWrap> GetConnectionRootFolderContents()
	    {
		    return null;
	    }

	    public override ICrInfoObjectWrap GetConnectionsRootInfoObject()
	    {
		    return null;
	    }

	    public override string CreateConnectionInfoObject(String name, String description, String parentId)
	    {
		    return null;
	    }

	    // the BOE version
        public override Version GetVersion()
        {
            Version version = null;

            try
            {
                // The server's Version string is parsed by System.Version. A null ServerInfo or a
                // malformed string ends up in RaiseException, and version stays null if that call
                // returns.
                version = new Version(ServerInfo.Version);
            }
            catch (Exception exc)
            {
                CrBoeUtil.RaiseException(exc);
            }

            return version;
        }

        internal void UpdateSessionObject(BusinessObjects.DSWS.Session.Session newSession)
        {
            // Replaces the session wrap but keeps the previous SystemInfo, so SessionWrap must
            // already be set when this is called.
            SessionWrap = new CrSessionWrap(newSession, SessionWrap.SystemInfo, true);
        }

        public override string GetPreferredViewingLocale()
        {
            // Null when no session is set.
            return SessionWrap?.PreferredViewingLocale;
        }

        #endregion
    }
}
