/*
 * Keeps the style sets used to format workbooks. Built-in sets are read lazily from embedded XML
 * resources, user sets and one default set are stored as XML files in the settings folder, and the
 * active workbook's styles are cached by local name. Each accessor checks its backing field and
 * runs the matching initializer on first use, so loading happens only on demand. The default set
 * is built after the built-in sets, because it is compared with them and repaired from the first
 * of them. Removing a user set with the default's name clears the default, so it is rebuilt on the
 * next request. Separate helpers move style files left in legacy isolated storage into the
 * settings folder, and write the table design styles used by grid items onto the hidden sheet.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Linq;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Logging;



namespace dramevel.ip.bi.pioneer.excel.formatting
{
    public partial class EaStylesManager
    {
        /// <summary>
        /// The name of the file which stores the default style set for the user. Expected to be inside the "isolated settings" folder
        /// </summary>
        private const string DEFAULT_STYLE_SET_FILE_NAME = "DefaultActiveStyleSet.xml";		

        /// <summary>
		/// The name of the folder which holds the user's styleset files. Expected to be inside the "isolated settings" folder
		/// </summary>
		private const string USER_STYLE_SET_SUB_FOLDER_NAME = "UserStyleSets";

        /// <summary>The name of the SAPBlackAndWhite Style Set </summary>
		private const string SAPBlackAndWhiteName  = "SAP Black & White";
        
        /// <summary> The name of the SAPBlue Style Set </summary>
		private const string SAPBlueName = "SAP Blue";
        
        /// <summary> The name of the SAPTradeshowPlus Style Set </summary>
		private const string SAPTradeshowPlusName = "SAP Tradeshow Plus";
        

        /// <summary> The name of the SAPBlue Crystal Style Set </summary>
        private const string SAPBlueCrystalName = "SAP Blue Crystal";

        /// <summary>Style set based on the SAP Styles List</summary>
		private Dictionary<string, EaStyleSet> mSapStyleSetDic;

        
		/// <summary>
		/// Lazily built default set. It stays null until GetDefaultStyleSet runs
		/// InitDefaultStyleSet. mUserStyleSets_ListChanged sets it back to null when a user set
		/// with the same name is removed, so the next request rebuilds it from the saved file.
		/// </summary>
		private EaStyleSet mDefaultStyleSet;
        
        /// <summary>
        /// User style sets held in memory. The field is null until InitializeUserStyleSet loads
        /// them from the user folder, which is also what UserStyleSetsLoaded reports.
        /// AddUserStyleSet and RemoveUserStyleSet change it together with the files on disk.
        /// </summary>
        private CoRecentList<EaStyleSet> mUserStyleSets;

        /// <summary> Style set based on the Black and White SAP file style</summary>
		private EaStyleSet mSAPBlackAndWhiteStyleSet;
        
        /// <summary> Style set based on the SAP Blue SAP file style</summary>
		private EaStyleSet mSAPBlueStyleSet;
        
        /// <summary> Style set based on the SAP Blue Crystal SAP file style</summary>
		private EaStyleSet mSAPBlueCrystalStyleSet;
        
        /// <summary> Style set based on the SAP Tradeshow Plus SAP file style</summary>
		private EaStyleSet mSAPTradeshowPlusStyleSet;



        /// <summary>
        /// Records the table design styles used by grid items on the hidden sheet. A1 holds the
        /// count, and the rows from A2 down hold one style name each, with that style applied to
        /// the cell. Workbook protection is lifted for the writes and restored in the finally
        /// block, which also runs on the early returns.
        /// </summary>
        public void WriteTableDesignStylesToHiddenSheet()
        {
            ICofWorkbook mw_workbook = CrCofGlobals.CofExcelApplication.ActiveWorkbook;
            ICofProtectionHelper mProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(mw_workbook, true);
            if (mProtectionHelper != null)
            {
                mProtectionHelper.Unlock();
            }

            try
            {
                // An empty list returns before the cleanup, so whatever an earlier call wrote
                // stays on the sheet.
                List<IStyle> mListTableDesignStyles = GetTableDesignStyles();
                if (mListTableDesignStyles.Count == 0)
                {
                    return;
                }

                IWorksheet mHiddenSheet = EaSession.Instance.ActiveWbApplication.Workbook.GetPioneerHiddenSheet();
                if (mHiddenSheet == null)
                {
                    CoLogger.Write("Can not create TableDesign styles on hidden sheet", CoLogger.Severity.Warning, null);
                    return;
                }

                //Clean up data on hidden sheet
                IRange mRange = mHiddenSheet.GetRange("A1");
                // The count written by the previous call tells how many rows to clear. For
                // example, A1 holding 3 clears A2:A5, while a blank or non-numeric A1 skips the
                // clearing.
                int mLastKnowStylesCount = 0;
                string mText = mRange.GetCell(0, 0).Text.ToString();
                if (!String.IsNullOrEmpty(mText) && int.TryParse(mText, out mLastKnowStylesCount))
                {
                    mRange = mHiddenSheet.GetRange("A2:A" + (2 + mLastKnowStylesCount));
                    mRange.Clear();
                }

                //Write new data on hidden sheet
                mRange = mHiddenSheet.GetRange("A1");
                // The count goes to A1 before the names so the next call can find and clear these
                // rows.
                mRange.SetValue2(mListTableDesignStyles.Count);

                // Names start at row 2 and move down one row per style. With two styles, A1 gets 2
                // and the names land in A2 and A3.
                int mOffset = 2;
                foreach (IStyle mStyle in mListTableDesignStyles)
                {
                    mRange = mHiddenSheet.GetRange("A" + mOffset);
                    mRange.SetValue2(mStyle.Name);
                    mRange.Style = mStyle;
                    mOffset ++;
                }
            }
            finally
            {
                if (mProtectionHelper != null)
                {
                    mProtectionHelper.Lock();
                }
            }
        }


        /// <summary>
        /// Walks every data provider of the active model application and every grid item in it.
        /// Each table design style name is turned into the workbook's style of that name. Names
        /// with no matching workbook style are skipped, and a style used by several grids appears
        /// once, in the order first met.
        /// </summary>
        private List<IStyle> GetTableDesignStyles()
        {
            List<IStyle> mListResult = new List<IStyle>();
            // The cast assumes the active application is an EaModelWbApplication; the as-cast
            // gives null otherwise and the member access then throws.
            foreach (ICrDataProvider mDataProvider in (EaSession.Instance.ActiveApplication as EaModelWbApplication).DataProviderManager)
            {
                foreach (CrModelItem mModelItem in mDataProvider.ItemList)
                {
                    if (mModelItem is EaItemGrid)
                    {
                         List<string> mListModelItemTableDesigns = (mModelItem as EaItemGrid).GetTableDesignStyleNames();
                         if (mListModelItemTableDesigns != null)
                         {
                             foreach (string mStyleName in mListModelItemTableDesigns)
                             {
                                 IStyle mItemTableDesignStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(mStyleName);
                                 if (mItemTableDesignStyle != null)
                                 {
                                     if (!mListResult.Contains(mItemTableDesignStyle))
                                     {
                                         mListResult.Add(mItemTableDesignStyle);
                                     }
                                 }
                             }
                         }
                    }
                }
            }
            return mListResult;
        }


        /// <summary>
        /// Returns the workbook styles that are not built into the spreadsheet application and
        /// whose names do not appear in the style set of the active styles runtime, in workbook
        /// order. With no active workbook application the list is empty.
        /// </summary>
        public List<IStyle> GetNonSapCustomStyles()
        {
            List<IStyle> lResult = new List<IStyle>();
            if (EaSession.Instance.ActiveWbApplication == null) return lResult;

            EaStyle[] lSapStyles = EaSession.Instance.ActiveWbApplication.GetStylesRuntime().GetStyleSet().Styles;
            foreach (IStyle lStyle in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                if (lStyle.BuiltIn == false)
                {
                    string lStyleName = lStyle.Name;
                    // The name match is exact and case-sensitive, so a custom style named like any
                    // style of the active set is left out.
                    if (lSapStyles.Where(x => x.Name == lStyleName).FirstOrDefault() == null)
                    {
                        lResult.Add(lStyle);
                    }
                }
            }

            return lResult;
        }
        

       

        /// <summary>
        /// Builds the default set on the first call and returns the same instance afterwards, until
        /// the list-changed handler clears it.
        /// </summary>
        public EaStyleSet GetDefaultStyleSet()
		{
			if (mDefaultStyleSet == null)
			{
				InitDefaultStyleSet();
			}
			return mDefaultStyleSet;
		}

        /// <summary>
        /// A null argument is ignored. The file is written before the field changes, and
        /// SaveDefaultStyleSet reports failures rather than throwing them. The in-memory default
        /// therefore changes even when the save did not succeed.
        /// </summary>
        public void SetDefaultStyleSet(EaStyleSet iNewDefaultSetyleSet)
		{
            if (iNewDefaultSetyleSet != null)
            {
                SaveDefaultStyleSet(iNewDefaultSetyleSet);
                mDefaultStyleSet = iNewDefaultSetyleSet;
            }
		}

        /// <summary>
        /// Loads the user sets on the first call, then returns the current contents of
        /// mUserStyleSets as an array.
        /// </summary>
        public EaStyleSet[] GetUserStyleSets()
		{
			if (mUserStyleSets == null)
			{
				InitializeUserStyleSet();
			}           
           

			return mUserStyleSets.ToArray();
		}

        /// <summary>
        /// Saves the set as its name plus ".xml" in the user style set folder, creating the folder
        /// if needed. The set is added to the in-memory list only after serialization succeeds, and
        /// FileMode.Create overwrites a file of the same name. A null set or an empty name is
        /// logged and thrown; any later failure is posted to the messenger instead.
        /// </summary>
        public void AddUserStyleSet(EaStyleSet iStyleSet)
		{
			if ( iStyleSet == null )
			{
				CoArgumentNullException exArgNull = new CoArgumentNullException(105021,"iStyleSet");
				CoLogger.Write(exArgNull, CoLogger.Severity.Error);
				throw exArgNull;
			}
			if ( string.IsNullOrEmpty(iStyleSet.Name) )
			{
				CoArgumentNullException exArgNull = new CoArgumentNullException(105022,"iStyleSet.Name");
				CoLogger.Write(exArgNull, CoLogger.Severity.Error);
				throw exArgNull;
			}
			try
			{
				string lFilePath = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), USER_STYLE_SET_SUB_FOLDER_NAME);
				string lFileName = Path.Combine(lFilePath, iStyleSet.Name + ".xml");

				Directory.CreateDirectory(lFilePath);


				FileStream lFileStream = null;
				try
				{
					lFileStream = CoSettingsService.GetAppDataFileStream(lFileName, FileMode.Create, FileAccess.Write);
					XmlSerializer lFormatter = new XmlSerializer(typeof(EaStyleSet));
					lFormatter.Serialize(lFileStream, iStyleSet);

					// mUserStyleSets is used directly here, so the list must already have been
					// loaded, for example through GetUserStyleSets.
					mUserStyleSets.Add(iStyleSet);
				}
				catch (Exception exc)
				{
					// Failures while writing the file or adding to the list carry the set name.
					// The outer catch covers path building and folder creation, without the name.
					int lNoif = 105072;
					CoMessengerConfig lConfig = new CoMessengerConfig();
					lConfig.NotificationID = lNoif;
					lConfig.Severity = CoeMessageType.Error;
					lConfig.Var1 = iStyleSet.Name;
					lConfig.Exception = exc;
					CrSession.Instance.Messenger.Add(lConfig);
				}
				finally
				{
					// The stream is closed on both paths so a failed write does not leave the file
					// open.
					if (lFileStream != null)
						lFileStream.Close();
				}
			}
			catch (Exception exc)
			{
				int lNotif = 105070;

				CoMessengerConfig lConfig = new CoMessengerConfig();
				lConfig.Exception = exc;
				lConfig.NotificationID = lNotif;
				lConfig.Severity = CoeMessageType.Error;

				CrSession.Instance.Messenger.Add(lConfig);
			}
		}

        /// <summary>
        /// Deletes the set's file, if there is one, and then removes the set from the list. That
        /// removal raises ListChanged, which may clear the default set. Argument errors are logged
        /// and thrown; file errors are posted to the messenger.
        /// </summary>
        public void RemoveUserStyleSet(EaStyleSet iStyleSet)
        {
            if (iStyleSet == null)
            {
                CoArgumentNullException exArgNull = new CoArgumentNullException(105068, "iStyleSet");
                CoLogger.Write(exArgNull, CoLogger.Severity.Error);
                throw exArgNull;
            }
            if (string.IsNullOrEmpty(iStyleSet.Name))
            {
                CoArgumentNullException exArgNull = new CoArgumentNullException(105068, "iStyleSet.Name");
                CoLogger.Write(exArgNull, CoLogger.Severity.Error);
                throw exArgNull;
            }
            try
            {
                string lFileName = Path.Combine(
                                                Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), USER_STYLE_SET_SUB_FOLDER_NAME)
                                                , iStyleSet.Name + ".xml");
                if (File.Exists(lFileName))
                {
                    File.Delete(lFileName);
                }
                // The set leaves the list even when no file existed. If the delete throws, the set
                // stays in the list, and this line also needs the list to be loaded already.
                mUserStyleSets.Remove(iStyleSet);
            }
            catch (Exception exc)
            {
                int lNoif = 105071;

                CoMessengerConfig lConfig = new CoMessengerConfig();
                lConfig.NotificationID = lNoif;
                lConfig.Severity = CoeMessageType.Error;
                lConfig.Var1 = iStyleSet.Name;
                lConfig.Exception = exc;

                CrSession.Instance.Messenger.Add(lConfig);
            }
        }

        /// <summary>
        /// Loads the built-in sets on first use, then looks the name up exactly. An unknown name
        /// gives null, while a null name makes TryGetValue throw.
        /// </summary>
        public EaStyleSet GetSapStyleSet(string iStyleName)
		{
			if (mSapStyleSetDic == null)
			{
				InitializeSapStyleSets();
			}

			EaStyleSet lSapStyleSet = null;
			mSapStyleSetDic.TryGetValue(iStyleName, out lSapStyleSet);

			return lSapStyleSet;
		}

        /// <summary>
        /// Cache of workbook styles keyed by local name; only SyncWorkbookStyles fills it.
        /// </summary>
        private Dictionary<string, IStyle> mWbStylesDic = new Dictionary<string, IStyle>();
        /// <summary>
        /// Adds only styles not yet cached; existing entries are never replaced or removed. A style
        /// deleted from the workbook stays cached, and a later style with an already cached local
        /// name is ignored.
        /// </summary>
        public void SyncWorkbookStyles()
        {
            foreach (IStyle lWbStyle in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                string lKey = lWbStyle.NameLocal;
                if (!mWbStylesDic.ContainsKey(lKey))
                {
                    mWbStylesDic[lKey] = lWbStyle;
                }
            }
        }


        /// <summary>
        /// Looks the style up by local name in the cache. It returns null until SyncWorkbookStyles
        /// has seen the style.
        /// </summary>
        public IStyle GetWorkbookStyle(string iStyleName)
        {
            if (mWbStylesDic.ContainsKey(iStyleName))
            {
                return mWbStylesDic[iStyleName];
            }

            return null;
        }


        /// <summary>
        /// Searches the list in order for the first set whose name equals iStyleName exactly, case
        /// included, and returns null when none matches.
        /// </summary>
        public EaStyleSet GetUserStyleSet(string iStyleName)
		{
			if (mUserStyleSets == null)
			{
				InitializeUserStyleSet();
			}

			EaStyleSet lUserStyleSet = null;

			foreach (EaStyleSet lStyleSet in mUserStyleSets)
			{
				if (lStyleSet.Name.Equals(iStyleName))
				{
					lUserStyleSet = lStyleSet;
					break;
				}
			}

			return lUserStyleSet;
		}

        /// <summary>
        /// Copies the dictionary values into a new array. The sets themselves are shared, so
        /// changing an element changes the cached set.
        /// </summary>
        public EaStyleSet[] GetSapStandardStyleSets()
		{
			if (mSapStyleSetDic == null)
			{
				InitializeSapStyleSets();
			}

			EaStyleSet[] lStyleSets = new EaStyleSet[mSapStyleSetDic.Count];
			mSapStyleSetDic.Values.CopyTo(lStyleSets, 0);

			return lStyleSets;
		}

        /// <summary>
        /// True once InitializeUserStyleSet has run, even if it found no files.
        /// </summary>
        public bool UserStyleSetsLoaded
		{
			get
			{
				return (mUserStyleSets == null) ? false : true;
			}
		}

        /// <summary>
        /// Each of these properties forces the built-in sets to load and returns its field. The
        /// field stays null if no resource carried that set name.
        /// </summary>
        public EaStyleSet BlackAndWhiteStyleSet
		{
			get
			{
				if(mSapStyleSetDic == null)
				{
					InitializeSapStyleSets();
				}

				return this.mSAPBlackAndWhiteStyleSet;
			}
		}

        public EaStyleSet SAPBlueStyleSet
		{
			get
			{
				if(mSapStyleSetDic == null)
				{
					InitializeSapStyleSets();
				}

				return this.mSAPBlueStyleSet;
			}
		}

        public EaStyleSet SAPTradeshowPlusStyleSet
		{
			get
			{
				if(mSapStyleSetDic == null)
				{
					InitializeSapStyleSets();
				}

				return this.mSAPTradeshowPlusStyleSet;
			}
		}

        public EaStyleSet SAPBlueCrystalStyleSet
		{
			get
			{
				if(mSapStyleSetDic == null)
				{
					InitializeSapStyleSets();
				}

				return this.mSAPBlueCrystalStyleSet;
			}
		}

        //Move old setting files from IsolatedStorage folder to AppData folder(System.IO.IsolatedStorage.IsolatedStorageFileStream) and deletes IsolatedStorage
        public void MoveIsolatedStorageStylesToAppData()
        {
            // The default file is moved first, then the user set files. Both steps read the legacy
            // location found through GetIsolatedStoragePath.
            MoveIsolatedStorageDefaultStyleSetting();
            MoveIsolatedStorageUserStylesets();
        }

        /// <summary>
        /// Treats the file as present when GetAppDataFileStream opens it for reading. A null stream
        /// or any exception counts as absent, and an opened stream is closed at once.
        /// </summary>
        private bool AppDataFileExists(string iFileName)
        {
            FileStream lFileStream = null;

            try
            {
                lFileStream = CoSettingsService.GetAppDataFileStream(iFileName, FileMode.Open, System.IO.FileAccess.Read);
                if (lFileStream == null) return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (lFileStream != null)
                {
                    lFileStream.Close();
                }
            }
        }
        private void MoveIsolatedStorageDefaultStyleSetting()
        {
            // A default already in the settings folder wins, and the legacy files are then left
            // untouched.
            if (AppDataFileExists(EaStylesManager.DEFAULT_STYLE_SET_FILE_NAME))
                return;

            List<string> lIsolatedStorageDefaultStyleSettingsFiles = GetDefaultStyleSettingsFromIsolatedStorage();
            if (lIsolatedStorageDefaultStyleSettingsFiles == null || lIsolatedStorageDefaultStyleSettingsFiles.Count == 0) return;

            string lSettingsPath = System.IO.Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), EaStylesManager.DEFAULT_STYLE_SET_FILE_NAME);

            //If more than one default style settings files are available in IsolatedStorage (because of non-interactive or some other restriction for IsolatedStorage), check for latest of them.
            foreach (string lFileName in lIsolatedStorageDefaultStyleSettingsFiles)
            {
                // After the first move the target exists, so each further legacy file is compared
                // by last write time. A newer file replaces the target, and an older or equally
                // old one is deleted. For example, with files written at 10:00 and 11:00 found in
                // that order, the first is moved in; the second is newer, so the target is deleted
                // and the second is moved in.
                if (File.Exists(lSettingsPath))
                {
                    DateTime lIsolatedStorageDateTime = File.GetLastWriteTime(lFileName);
                    DateTime lSettingsFileDateTime = File.GetLastWriteTime(lSettingsPath);
                    if (lIsolatedStorageDateTime > lSettingsFileDateTime)
                    {
                        File.Delete(lSettingsPath);
                        File.Move(lFileName, lSettingsPath);
                    }
                    else
                    {
                        File.Delete(lFileName);
                    }
                }
                else
                {
                    File.Move(lFileName, lSettingsPath);
                }
            }
        }

        private void MoveIsolatedStorageUserStylesets()
        {
            List<string> lIsolatedStorageUserStyleSetsFiles = GetStylesFromIsolatedStorage();
            if (lIsolatedStorageUserStyleSetsFiles == null || lIsolatedStorageUserStyleSetsFiles.Count == 0) return;

            // Despite its name, this is the destination folder under the settings path.
            string lSourceFolderFullPath = System.IO.Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), EaStylesManager.USER_STYLE_SET_SUB_FOLDER_NAME);

            if (!Directory.Exists(lSourceFolderFullPath))
            {
                Directory.CreateDirectory(lSourceFolderFullPath);
            }
            foreach (string lFileName in lIsolatedStorageUserStyleSetsFiles)
            {
                string lDestinationFilePath = Path.Combine(lSourceFolderFullPath, Path.GetFileName(lFileName));
                // An existing file of the same name in the settings folder is kept and the legacy
                // copy is deleted. Otherwise the legacy file is moved.
                if (File.Exists(lDestinationFilePath))
                {
                    File.Delete(lFileName);
                }
                else File.Move(lFileName, lDestinationFilePath);
            }
        }

        /// <summary>
        /// Get full path used for isolated storage of current user, assembly and roaming
        /// </summary>
        /// <returns>Used full path of IsolatedStorage</returns>
        private string GetUsedIsolatedStorageFullPath()
        {
            string lIsolatedStorageFullPath = string.Empty;

            try
            {
                using (IsolatedStorageFile lIsolatedStorageFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null))
                {
                    // A locator file is created in the user, assembly and roaming store so its
                    // full path can be read. The path comes from the stream's non-public
                    // m_FullPath field through reflection; the file is then deleted and its folder
                    // returned.
                    using (IsolatedStorageFileStream lIsolatedStorageFileStream = new IsolatedStorageFileStream("aolocatorfile.txt", FileMode.Create, FileAccess.Write, lIsolatedStorageFile))
                    {
                        // If the field does not exist, the null-conditional chain yields null and
                        // File.Delete throws. The catch then logs the error and the empty string
                        // is returned.
                        string lLocatorFileFullPath = lIsolatedStorageFileStream.GetType().GetField("m_FullPath", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(lIsolatedStorageFileStream).ToString();
                        lIsolatedStorageFileStream.Close();
                        File.Delete(lLocatorFileFullPath);

                        lIsolatedStorageFullPath = Path.GetDirectoryName(lLocatorFileFullPath);
                    }
                }

            }
            catch (Exception e)
            {
                CoLogger.Write("Not able to receive used full path of IsolatedStorage:" + e.Message, CoLogger.Severity.Critical);
            }
            return lIsolatedStorageFullPath;
        }

        /// <summary>
        /// Cuts the path right after "IsolatedStorage" so that searches cover every store beneath
        /// it. For example, "C:\Root\IsolatedStorage\a\b\AssemFiles" becomes
        /// "C:\Root\IsolatedStorage". An empty path stays empty.
        /// </summary>
        private string GetIsolatedStoragePath()
        {
            string strIsolatedStorage = "IsolatedStorage";

            string lIsolatedStorageFullPath = GetUsedIsolatedStorageFullPath();
            string lIsolatedStoragePath = string.Empty;
            if (!string.IsNullOrEmpty(lIsolatedStorageFullPath))
            {
                lIsolatedStoragePath = lIsolatedStorageFullPath.Substring(0, lIsolatedStorageFullPath.IndexOf(strIsolatedStorage) + strIsolatedStorage.Length);
            }
            return lIsolatedStoragePath;
        }

        /// <summary>
        /// Searches every folder below the isolated storage root for .xml files. It keeps those
        /// whose folder path contains the user style set folder name, and a missing root gives an
        /// empty list.
        /// </summary>
        private List<string> GetStylesFromIsolatedStorage()
        {
            List<string> lIsolatedStorageStylesets = new List<string>();

            string lIsolatedStoragePath = GetIsolatedStoragePath();

            if (string.IsNullOrEmpty(lIsolatedStoragePath) || !Directory.Exists(lIsolatedStoragePath))
            {
                return lIsolatedStorageStylesets;
            }

            string[] lFiles = Directory.GetFiles(lIsolatedStoragePath, "*.xml", SearchOption.AllDirectories);

            foreach (string lFileName in lFiles)
            {
                // The test is a case-sensitive substring match on the whole folder path, so any
                // folder whose path contains that name qualifies.
                if (Path.GetDirectoryName(lFileName).IndexOf(USER_STYLE_SET_SUB_FOLDER_NAME) != -1)
                {
                    lIsolatedStorageStylesets.Add(lFileName);
                }
            }

            return lIsolatedStorageStylesets;
        }

        /// <summary>
        /// Finds every copy of the default style file anywhere below the root, since several stores
        /// can each hold one.
        /// </summary>
        private List<string> GetDefaultStyleSettingsFromIsolatedStorage()
        {
            string lIsolatedStoragePath = GetIsolatedStoragePath();
            if (string.IsNullOrEmpty(lIsolatedStoragePath))
            {
                return new List<string>();
            }
            return new List<string>(Directory.GetFiles(lIsolatedStoragePath, EaStylesManager.DEFAULT_STYLE_SET_FILE_NAME, SearchOption.AllDirectories));
        }

        /// <summary>
        /// Replaces every style in the target whose name begins with iPrefix with clones of the
        /// source's styles that have that prefix. Deleting first keeps stale group members from
        /// mixing with the source's, and cloning keeps the target from sharing style objects with
        /// the source. For example, a target with prefixed styles 1 and 3 and a source with 1, 2
        /// and 3 ends up with clones of source 1, 2 and 3.
        /// </summary>
        private void RepairGroup(string iPrefix, EaStyleSet iTargetStyleSet, EaStyleSet iSourceStyleSet)
        {
            foreach (string lStyleName in iTargetStyleSet.GetStyleNames())
            {
                if (lStyleName.StartsWith(iPrefix))
                {
                    iTargetStyleSet.Delete(lStyleName);
                }
            }

            foreach (string lStyleName in iSourceStyleSet.GetStyleNames())
            {
                if (lStyleName.StartsWith(iPrefix))
                {
                    iTargetStyleSet.Add((EaStyle)iSourceStyleSet.GetStyle(lStyleName).Clone());
                }
            }
        }

        /// <summary>
        /// Deserializes every embedded resource whose name starts with the fixed prefix into a set,
        /// keyed by set name. The four known names are also kept in their own fields. Timing is
        /// measured only when verbose logging is on.
        /// </summary>
        private void InitializeSapStyleSets()
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                dramevel.ip.bi.pioneer.common.utils.CoTicker.StartTime("InitializeSapStyleSets");
            }

            // 3 is only the initial capacity; the dictionary grows with the resources found.
            mSapStyleSetDic = new Dictionary<string, EaStyleSet>(3);

            Assembly assembly = Assembly.GetExecutingAssembly();

            string[] lResourceNames = assembly.GetManifestResourceNames();

            string lPath = null;

            lPath = "BiExcelBase.formatting.SAPStyles.";

            foreach (string lResourceName in lResourceNames)
            {
                if (lResourceName.StartsWith(lPath) )
                {
                    try
                    {
                        //Read file from Assembly - is a readonly file
                        XmlSerializer lSerializer = new XmlSerializer(typeof(EaStyleSet));
                        EaStyleSet lStyleSet = (EaStyleSet)lSerializer.Deserialize(assembly.GetManifestResourceStream(lResourceName));

                        if (lStyleSet != null)
                        {
                            // Adding a second set with an existing name makes Dictionary.Add
                            // throw, and the catch handles it like a parse failure.
                            mSapStyleSetDic.Add(lStyleSet.Name, lStyleSet);
                            if (lStyleSet.Name == SAPBlackAndWhiteName)
                            {
                                mSAPBlackAndWhiteStyleSet = lStyleSet;
                            }
                            else if (lStyleSet.Name == SAPBlueName)
                            {
                                mSAPBlueStyleSet = lStyleSet;
                            }
                            else if (lStyleSet.Name == SAPTradeshowPlusName)
                            {
                                mSAPTradeshowPlusStyleSet = lStyleSet;
                            }
                            else if (lStyleSet.Name == SAPBlueCrystalName)
                            {
                                mSAPBlueCrystalStyleSet = lStyleSet;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        int lNoif = 105100;
                        // The resource name without the prefix and ".xml" becomes the message
                        // variable. For example, the prefix plus "Example.xml" reports "Example".
                        string lName = lResourceName.Substring(lPath.Length);
                        lName = lName.Replace(".xml", "");

                        CoMessengerConfig lConfig = new CoMessengerConfig(CoeMessageType.Warning, lNoif);
                        lConfig.Exception = exc;
                        lConfig.Var1 = lName;

                        CrSession.Instance.Messenger.Add(lConfig);
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("InitializedSapStyleSets: " + dramevel.ip.bi.pioneer.common.utils.CoTicker.EndTime("InitializeSapStyleSets"), CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// The handler is attached before the loaded sets are added, so those adds already pass
        /// through it, though it acts only on removals.
        /// </summary>
        private void InitializeUserStyleSet()
        {
            // Repeated calls keep the existing list and its single handler.
            if (mUserStyleSets != null) return;

            mUserStyleSets = new CoRecentList<EaStyleSet>();
            mUserStyleSets.ListChanged += new CoRecentList<EaStyleSet>.ListChangedEventHandler(mUserStyleSets_ListChanged);

            EaStyleSet[] lStyleSets = GetUserStyleSetFromUserSetting();
            if (lStyleSets != null)
            {
                int lStyleSetCount = lStyleSets.Length;
                for (int i = 0; i < lStyleSetCount; i++)
                {
                    EaStyleSet lStyleSet = lStyleSets[i];
                    mUserStyleSets.Add(lStyleSet);
                }
            }
        }

        /// <summary>
        /// The saved default is brought back in line with the built-in set of the same name when
        /// they differ. It then gets the forced styles and complete member and hierarchy groups,
        /// all taken from the first built-in set. When nothing is saved, the first built-in set
        /// becomes the default and is saved.
        /// </summary>
        /// <summary>
        /// A removed user style set that is the default one stops being the default; the default
        /// is read again from the user settings when it is next asked for.
        /// </summary>
        private void mUserStyleSets_ListChanged(EaStyleSet iStyleSet, CoRecentList<EaStyleSet>.Action iAction)
        {
            // The name comparison is exact and ordinal, so removing a set with any other name
            // leaves the default alone.
            if (iAction == CoRecentList<EaStyleSet>.Action.Removed && mDefaultStyleSet != null && iStyleSet != null &&
                string.Equals(mDefaultStyleSet.Name, iStyleSet.Name))
            {
                mDefaultStyleSet = null;
            }
        }

        private void InitDefaultStyleSet()
		{
		    EaStyleSet lUserDefaultStyleSet = null;
		    
            //First get the user set default style set from user setting
            lUserDefaultStyleSet = GetDefaultStyleSetFromUserSetting();

            if (lUserDefaultStyleSet != null)
            {
                mDefaultStyleSet = lUserDefaultStyleSet;
                //the user defined default style set (IF it has the same name as a SAP default styleset - see Active styleset and default styleset requirements)
                //has to be updated , if a corresponding SAPStyleset has been changed (PIO-8189)

                foreach (EaStyleSet lSapStyleSet in GetSapStandardStyleSets())
                {
                    // Only a saved default that shares its name with a built-in set is compared
                    // here; a user-named default skips this loop.
                    if (lSapStyleSet.Name.Equals(mDefaultStyleSet.Name))
                    {
                        if (mDefaultStyleSet.IsExactlyTheSame(lSapStyleSet))
                        {
                            //nothing has been changed so break
                            break;
                        }

                        // From here the default is the dictionary's own instance, so the additions
                        // and repairs below act on that shared set. It is saved so the file
                        // matches it.
                        mDefaultStyleSet = lSapStyleSet;
                        //save the users default style set - as it is not saved when a sap default streamset with the same name exists (PIO-9196)
                        SaveDefaultStyleSet(lSapStyleSet);
                        break;
                    }
                }

                //Get SAPBlackAndWhite every time - this is actually the Black and white 
                EaStyleSet lDefaultSapStyleSet = GetSapStandardStyleSets()[0];

                // Forced styles missing from the default are copied as clones from index 0 of the
                // built-in sets, and a name that set also lacks is skipped. These additions are
                // not saved here.
                foreach (string lForcedStyleName in EaStyleSet.StyleNames.ForcedStylesList)
                {
                    if (!mDefaultStyleSet.ContainStyle(lForcedStyleName))
                    {
                        EaStyle lDefaultStyle = lDefaultSapStyleSet.GetStyle(lForcedStyleName);
                        if (lDefaultStyle != null)
                        {
                            mDefaultStyleSet.Add((EaStyle)lDefaultStyle.Clone());
                        }
                    }
                }

                // Group completeness is judged on style names alone. An incomplete group is
                // replaced wholesale, not patched.
                if (!EaStyleSet.IsMemberGroupComplete(mDefaultStyleSet.GetStyleNames()))
                {
                    RepairGroup(EaStyleSet.StyleNames.MemberGroupPrefix, mDefaultStyleSet, lDefaultSapStyleSet);
                }

                if (!EaStyleSet.IsHierGroupComplete(mDefaultStyleSet.GetStyleNames()))
                {
                    RepairGroup(EaStyleSet.StyleNames.HierGroupPrefix, mDefaultStyleSet, lDefaultSapStyleSet);
                }
      
            }
            else
            {
                // With no saved file, the default is the built-in set at index 0 itself, not a
                // copy. It is written out so later sessions load it from the file.
                mDefaultStyleSet = GetSapStandardStyleSets()[0];
                SaveDefaultStyleSet(mDefaultStyleSet);
            }
		}

        /// <summary>
        /// Reads every .xml file directly in the user folder, without subfolders, into a set. A
        /// file that fails to open or parse is skipped with a warning naming it. Other failures end
        /// the scan with a warning and return the sets read so far.
        /// </summary>
        private EaStyleSet[] GetUserStyleSetFromUserSetting()
        {
            List<EaStyleSet> lStyleSetList = new List<EaStyleSet>();

            try
            {
                string lUserStyleSetFolderFullPath = System.IO.Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), USER_STYLE_SET_SUB_FOLDER_NAME);

                //UserStyleSets - we are not creating directories intentionally
                if (System.IO.Directory.Exists(lUserStyleSetFolderFullPath))
                {
                    string[] lFileNames = System.IO.Directory.GetFiles(lUserStyleSetFolderFullPath, "*.xml");
                    foreach (string lFileName in lFileNames)
                    {
                        FileStream lFileStream = null;
                        try
                        {
                            // GetFiles returns full paths, so Path.Combine returns lFileName
                            // unchanged.
                            lFileStream = CoSettingsService.GetAppDataFileStream(Path.Combine(lUserStyleSetFolderFullPath, lFileName), FileMode.Open, System.IO.FileAccess.Read);
                            EaStyleSet lNewStyleSetFromSetting = null;
                            XmlSerializer lFormatter = new XmlSerializer(typeof(EaStyleSet));
                            lNewStyleSetFromSetting = (EaStyleSet)lFormatter.Deserialize(lFileStream);
                            if (string.IsNullOrEmpty(lNewStyleSetFromSetting.Name))
                            {
                                // A set without a name takes the file name without its extension;
                                // "...\UserStyleSets\Quarterly.xml" gives "Quarterly".
                                lNewStyleSetFromSetting.Name = Path.GetFileNameWithoutExtension(lFileName.Substring(lFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                            }

                            lStyleSetList.Add(lNewStyleSetFromSetting);
                        }
                        catch (Exception exc)
                        {
                            int lNoif = 105069;

                            CoMessengerConfig lConfig = new CoMessengerConfig();
                            lConfig.NotificationID = lNoif;
                            lConfig.Severity = CoeMessageType.Warning;
                            lConfig.Var1 = lFileName;
                            lConfig.Exception = exc;

                            CrSession.Instance.Messenger.Add(lConfig);
                        }
                        finally
                        {
                            if (lFileStream != null)
                                lFileStream.Close();
                        }

                    }
                }

            }
            catch (Exception exc)
            {
                int lNoif = 105070;

                CoMessengerConfig lConfig = new CoMessengerConfig();
                lConfig.Exception = exc;
                lConfig.NotificationID = lNoif;
                lConfig.Severity = CoeMessageType.Warning;

                CrSession.Instance.Messenger.Add(lConfig);
            }

            return lStyleSetList.ToArray();
        }

        /// <summary>
        /// Returns null when no default file exists. If reading fails, the first built-in set is
        /// returned with a warning, and the caller then treats it like a saved default.
        /// </summary>
        private EaStyleSet GetDefaultStyleSetFromUserSetting()
        {
            string lDefaultStyleSetFullPath = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), EaStylesManager.DEFAULT_STYLE_SET_FILE_NAME);

            EaStyleSet lDefaultStyleSet = null;

            FileStream lFileStream = null;
            try
            {
                if (File.Exists(lDefaultStyleSetFullPath))
                {
                    lFileStream = CoSettingsService.GetAppDataFileStream(lDefaultStyleSetFullPath, FileMode.Open, System.IO.FileAccess.Read);
                    XmlSerializer lFormatter = new XmlSerializer(typeof(EaStyleSet));
                    lDefaultStyleSet = (EaStyleSet)lFormatter.Deserialize(lFileStream);
                }
            }
            catch (Exception exc)
            {
                lDefaultStyleSet = GetSapStandardStyleSets()[0];

                int lNoif = 105073;

                CoMessengerConfig lConfig = new CoMessengerConfig(CoeMessageType.Warning, lNoif);
                lConfig.Exception = exc;
                lConfig.Var1 = lDefaultStyleSet.Name;

                CrSession.Instance.Messenger.Add(lConfig);
            }
            finally
            {
                if (lFileStream != null)
                    lFileStream.Close();
            }

            return lDefaultStyleSet;
        }

        /// <summary>
        /// FileMode.Create replaces the previous file. Failures post an error message and are not
        /// thrown, so callers cannot tell whether the save worked.
        /// </summary>
        private void SaveDefaultStyleSet(EaStyleSet iDefaultStyleSet)
		{
			FileStream lFileStream = null;
			try
			{
				lFileStream = CoSettingsService.GetAppDataFileStream(Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), EaStylesManager.DEFAULT_STYLE_SET_FILE_NAME), FileMode.Create, System.IO.FileAccess.Write);
				XmlSerializer lFormatter = new XmlSerializer(typeof(EaStyleSet));
				lFormatter.Serialize(lFileStream, iDefaultStyleSet);
			}
			catch (Exception exc)
			{
				int lNoif = 105074;

				CoMessengerConfig lConfig = new CoMessengerConfig(CoeMessageType.Error, lNoif);
				lConfig.Exception = exc;

				CrSession.Instance.Messenger.Add(lConfig);
			}
			finally
			{
				if (lFileStream != null)
					lFileStream.Close();
			}
		}
    }
}
