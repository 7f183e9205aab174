using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using DrameVel.Cof.Framework.Utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;

namespace dramevel.ip.bi.pioneer.common.settingsService
{
    /// <summary>
    /// The Settings Service will provide the directories where several components of the software will/must store files that have the scope 
    /// '... for all users', so there is one file for all users.
    /// </summary>
    public sealed class CoSettingsService
    {
        private const string mcAppFolderId = @"SAP\Analysis\"; //Should never change! No function, just a folder name!
        private const string mcDevResourceFolderEnvVar = "PioneerDevResources";

        private static string mLangugageFolder;
        private static string mHelpFolder;
        private static string mNotificationFolder;
        private static string mConfigFolder;    //machine wide - For all users
        private static string mResourceFolder;
        private static string mLibraryFolder;
        private static string mThemeFolder = null;
        private static string mTemplateFolder = null;
        private static string mStyleFolder = null;
        private static string mLoggingFolder = null;

        public CoSettingsService()
        {
        }

        /// <summary>
        /// The Language Folder contains the ...Messages.xml.
        /// </summary>
        public static string LanguageFolder
        {
            get
            {
                if (mLangugageFolder == null)
                {
                    // The developer override wins. When the variable is set, the folder sits under
                    // AppTargetFolder below it and no session is needed.
                    string devSystemFolder = CommonUtils.GetEnvironmentVariableResolved(mcDevResourceFolderEnvVar, EnvironmentVariableTarget.Process);
                    if (String.IsNullOrEmpty(devSystemFolder))
                    {
                        if (CoSession.Instance == null)
                        {
                            // Thrown here so a missing session surfaces with a clear message
                            // before GetApplicationFolder is called.
                            throw new NullReferenceException("The CoSession Instance is NULL!");
                        }
                        mLangugageFolder = Path.Combine(CoSession.Instance.GetApplicationFolder(), "Language");
                    }
                    else
                    {
                        // Unlike the other overrides, this value is expanded again here, and the
                        // path ends with a separator.
                        mLangugageFolder = Path.Combine(Environment.ExpandEnvironmentVariables(devSystemFolder), @"AppTargetFolder\Language\");
                    }

                    if (mLangugageFolder != null)
                    {
                        CoLogger.Write("LanguageFolder: " + mLangugageFolder, CoLogger.Severity.Verbose, null);
                    }
                    else
                    {
                        CoLogger.Write("LanguageFolder is empty", CoLogger.Severity.Verbose, null);
                    }
                }

                return mLangugageFolder;
            }
        }

        public static string HelpFolder
        {
            get 
            {
                // Only a null field triggers the lookup, so the first result, including the
                // separator added below, is kept for the process lifetime.
                if (mHelpFolder == null) 
                {
                    mHelpFolder = CommonUtils.GetEnvironmentVariableResolved(mcDevResourceFolderEnvVar, EnvironmentVariableTarget.Process);
                    char pathSeparator = Path.DirectorySeparatorChar;
                    if (String.IsNullOrEmpty(mHelpFolder))
                    {
                        // Unlike LanguageFolder, there is no null check on the session here.
                        mHelpFolder = Path.Combine(CoSession.Instance.GetApplicationFolder(), "Help");
                    }
                    else
                    {
                        mHelpFolder = Path.Combine(mHelpFolder, @"AppTargetFolder" + pathSeparator + "Help");
                    }
                    //There are a few cases where the path do not end with DirectorySeparatorChar that we need to take in account
                    mHelpFolder += pathSeparator;
                }
                return mHelpFolder;
            }
        }

        public static string NotificationFolder
        {
            get 
            {
                if (mNotificationFolder == null) {
                    mNotificationFolder = CommonUtils.GetEnvironmentVariableResolved(mcDevResourceFolderEnvVar, EnvironmentVariableTarget.Process);
                    if (String.IsNullOrEmpty(mNotificationFolder))
                    {
                        mNotificationFolder = Path.Combine(CoSession.Instance.GetApplicationFolder(), "SystemMessages");
                    }
                    else
                    {
                        // The override path ends with a separator, but the default built by
                        // Path.Combine does not, so callers must not rely on a trailing separator.
                        mNotificationFolder = Path.Combine(mNotificationFolder, @"AppTargetFolder\SystemMessages\");
                    }
                }
                return mNotificationFolder;
            }
        }

        /// <summary>
        /// The config folder to store settings. Same location as StyleFolder
        /// </summary>
        public static string ConfigFolder
        {
            get
            {
                if (mConfigFolder == null)
                {
                    // ConfigFolder, ThemeFolder and StyleFolder all resolve to the same directory;
                    // changing one computation without the others splits them.
                    string applicationSettingsPathPart = GetApplicationSettingsPathPart();
                    mConfigFolder = Path.Combine(getSettingsFolder(), applicationSettingsPathPart);
                }
                return mConfigFolder;
            }
        }

        public static string LocalApplicationDataFolder
        {
            get
            {
                // Not cached. The per-user local folder is computed again on each call.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), mcAppFolderId);
            }
        }

        public static string ResourceFolder
        {
            get
            {
                if (mResourceFolder == null)
                {
                    mResourceFolder = CoSession.Instance.GetApplicationFolder();
                }
                return mResourceFolder;
            }
        }

        public static string LibraryFolder
        {
            get
            {
                if (mLibraryFolder == null)
                {
                    mLibraryFolder = CoSession.Instance.GetApplicationFolder();
                }
                return mLibraryFolder;
            }
        }

        /// <summary>
        /// The theme folder to store all theme files. Same location as StyleFolder.
        /// </summary>
        public static string ThemeFolder
        {
            get
            {
                if (mThemeFolder == null)
                {
                    string applicationSettingsPathPart = GetApplicationSettingsPathPart();
                    mThemeFolder = Path.Combine(getSettingsFolder(), applicationSettingsPathPart);
                }
                return mThemeFolder;
            }
        }

        /// <summary>
        /// The template folder to store all template files. Template folder is not same as StyleFolder.
        /// </summary>
        public static string TemplateFolder
        {
            get
            {
                if (mTemplateFolder == null)
                {
                    // Templates go in their own subfolder below the shared settings folder, so
                    // they stay apart from styles and themes.
                    mTemplateFolder = Path.Combine(getSettingsFolder(), Path.Combine(GetApplicationSettingsPathPart(), "Templates"));
                }
                return mTemplateFolder;
            }
        }

        /// <summary>
        /// The style folder to store styles
        /// </summary>
        public static string StyleFolder
        {
            get
            {
                if (mStyleFolder == null)
                {
                    mStyleFolder = Path.Combine(getSettingsFolder(), GetApplicationSettingsPathPart());
                }
                return mStyleFolder;
            }
        }

        /// <summary>
        /// The logging folder to store log files
        /// </summary>
        public static string LoggingFolder
        {
            get
            {
                if (mLoggingFolder == null)
                {
                    //AN-3453: Re-use common user temp folder (User\Local\Temp):
                    mLoggingFolder = getUserTempFolder();

                    //Missing user temp folder is something like Terminal server without PROFILE_DIR_PER_USER (non ISOLATED)
                    if (mLoggingFolder == null)
                    {
                        // The user temp variable can be missing, for example on a terminal server
                        // without per-user profiles. The machine temp folder is used instead, and
                        // that can still be null.
                        mLoggingFolder = getTempFolder(); //Fallback to MACHINE temp folder
                    }
                }
                return mLoggingFolder;
            }
        }

        /// <summary>
        /// Returning path of settings file, located in User\Application Data folder
        /// </summary>
        /// <returns>Path as string</returns>
        public static string GetIsolatedSettingsPath()
        {
            // This folder under the roaming application data uses its own fixed names and not
            // mcAppFolderId. Files written here do not land in the settings folders above.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                   System.IO.Path.DirectorySeparatorChar +
                   "SAP AG" +
                   System.IO.Path.DirectorySeparatorChar +
                   "SAP BusinessObjects Advanced Analysis";
        }

            /// <summary>
            /// Creates a filestream in User area
            /// </summary>
            /// <param name="iPath">The path to use</param>
            /// <param name="iMode">FileMode</param>
            /// <param name="iAccess">Access mode</param>
            /// <returns>Filestream</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "IsolatedStorageFileStream MUST NOT dispose!")]
        public static FileStream GetUserFileStream(String iPath, FileMode iMode, FileAccess iAccess)
        {
            FileStream retStream;
            // The store is disposed when this block ends, but the stream is returned open. The
            // caller owns it and must dispose it.
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null))
            {
                retStream = new IsolatedStorageFileStream(iPath, iMode, iAccess, iso);
            }
            return retStream;
        }

        /// <summary>
        /// Creates a filestream in the user's application data folder
        /// </summary>
        /// <param name="iPath">The path to use</param>
        /// <param name="iMode">FileMode</param>
        /// <param name="iAccess">Access mode</param>
        /// <returns>Filestream</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "FileStream MUST NOT dispose!")]
        public static FileStream GetAppDataFileStream(String iPath, FileMode iMode, FileAccess iAccess)
        {
            string lFilePath = GetIsolatedSettingsPath();
            // The directory is created only for modes that can create the file. Open and Truncate
            // on a missing directory fail in the FileStream constructor.
            if (iMode == FileMode.Create || iMode == FileMode.CreateNew ||
                iMode == FileMode.OpenOrCreate)
            {
                //Try creating directory in application data
                if (!(Directory.Exists(lFilePath)))
                {
                    Directory.CreateDirectory(lFilePath);
                }
            }
            lFilePath = Path.Combine(lFilePath, iPath);
            
            //If we only want to read, and the file does not exist, return null
            if (iAccess == FileAccess.Read && !File.Exists(lFilePath))
            {
                return null; 
            }

            return new FileStream(lFilePath, iMode, iAccess);
        }


        /// <summary>
        /// Returns true, if the file exists at the user cache
        /// </summary>
        /// <param name="iPath">The path of the file</param>
        /// <returns>True, if exists</returns>
        public static bool UserFileExists(string iPath)
        {
            bool ret = false;
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null))
            {
                string lDir = System.IO.Path.GetDirectoryName(iPath);
                string lFile = iPath;

                //Check if directory and file exists
                if (lDir.Length > 0 && iso.GetDirectoryNames(lDir).Length == 0)
                {
                    return false;
                }

                // GetFileNames takes a search pattern, so wildcard characters in iPath can match
                // other files.
                ret = (iso.GetFileNames(lFile).Length > 0);
            }
            return ret;
        }

        private static System.IO.IsolatedStorage.IsolatedStorage GetUserStore()
        {
            return IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null);
        }

        /// <summary>
        /// The settings folder
        /// </summary>
        private static string getSettingsFolder()
        {
            string settingsFolder = "";

            // check if DevResources variable is set and return it instead of the Environment Path
            try
            {
                // A failure while reading the variable is swallowed, and the machine-wide default
                // is used instead.
                settingsFolder = CommonUtils.GetEnvironmentVariableResolved(mcDevResourceFolderEnvVar, EnvironmentVariableTarget.Process);
            }
            catch
            {
                // no op
            }

            if (String.IsNullOrEmpty(settingsFolder))
            {
                //Wrapper on CommonApplicationData
                settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                settingsFolder = Path.Combine(settingsFolder, mcAppFolderId);
            }
            return settingsFolder;
        }

        private static string getUserSettingsFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), mcAppFolderId);
        }

        private static string getTempFolder()
        { //Using instead of Environment.GetEnvironmentVariable as this brings the raw, unresolved path.
            return GetTempFolder(EnvironmentVariableTarget.Machine);
        }

        public static string getUserTempFolder()
        { //Using instead of Environment.GetEnvironmentVariable as this brings the raw, unresolved path.
            return GetTempFolder(EnvironmentVariableTarget.User);
        }

        private static string GetTempFolder(EnvironmentVariableTarget iLevel)
        { //Using instead of Environment.GetEnvironmentVariable as this brings the raw, unresolved path.
            // The raw variable value can contain unexpanded references, so the resolving helper is
            // used. The result is null when the variable is not set at this level.
            return CommonUtils.GetEnvironmentVariableResolved("temp", iLevel);
        }

        
        /// <summary>
        /// Retrieves the assembly location of the pioneer common assembly
        /// </summary>
        public static string getCodeBasePath()
        {
            // Don't use Assembly.GetExecutingAssembly().Location, since this is problematic for hosted plugin scenarios. In this case pioneer common will be loaded by
            // Randomized Assembly Path (for signature verification). Therefore, actual path of pioneer common assembly is determined from its code base.
            Uri uri = new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase);
            // AbsolutePath keeps percent-escapes, so the folder name is unescaped below. Plus
            // signs are turned into spaces first, because an encoded space can appear as "+".
            FileInfo file = new FileInfo(uri.AbsolutePath);
            return Uri.UnescapeDataString((file.DirectoryName).Replace("+", " "));
        }

        private static string GetApplicationSettingsPathPart()
        {
            string applicationSettingsPathPart = "ApplicationSettings";

            // check if DevResources variable is set. If yes, it is a PluginTest scenario, so the ApplicationSettings folder is located within AppTargetFolder.
            // The "applicationSettingsPathPart" is then changed accordingly
            if (!String.IsNullOrEmpty(CommonUtils.GetEnvironmentVariableResolved(mcDevResourceFolderEnvVar, EnvironmentVariableTarget.Process)))
            {
                // When the developer override is set, settings resolve to
                // <override>\CommonAppDataFolder\ApplicationSettings. Otherwise they resolve to
                // <CommonApplicationData>\SAP\Analysis\ApplicationSettings.
                applicationSettingsPathPart = @"CommonAppDataFolder\ApplicationSettings";
            }

            return applicationSettingsPathPart;
        }
    }
}
