using System.Linq;

using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;

using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Internal;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>This class is the workflow using to initialize COF(Cross Office Framework) logging staff.</summary>
    public class LoggingInitialization
    {
        #region --- public methods ---
        /// <summary>
        ///  Sets the logging
        /// </summary>
        public void SetupLogging(string prefix = null)
        {
            // If everything is already setted up then we exit here
            if (LoggingGlobals.Factory != null)
            {
                // LoggingGlobals.Factory is the "done" marker, so setup runs once per process even
                // with another prefix.
                return;
            }

            // Logging has to be initialized first.
            // Firstly, the log category factory needs to be set otherwise
            // the default logging won't be initialized.
            LoggingGlobals.Factory = new LogCategoryFactory();
            
            // MessagingInitialisation casts this manager, so logging must be set up before
            // messaging.
            LoggingGlobals.SpecialExceptionToTextResolutionManager = new SpecialExceptionToTextResolutionManager();
            
            LoggingInjections.TraceLogBaseService = new Log4NetTraceLogService(false);
			// in preparation to the multi-office scenario, we can move this to somewhere publicly accessible to be settable by the user
			TraceLog.SetLogFilePrefix(prefix);

            // Check if a log.config file exists in folders belows, else a default log config will be used.
            //  - [APPDATAROAMING]\Sap.Pioneer
            //  - [PROGRAMDATA]\Sap.Pioneer
            ConfigurationFolders folders = new ConfigurationFolders();
            string logConfigName = "Log.config";

            // The roaming user folder wins over the machine-wide ProgramData folder; the built-in
            // configuration is used only if neither has Log.config.
            FileInfo logConfig = new FileInfo(Path.Combine(folders.AppDataRoamingCof, logConfigName));
            if (logConfig.Exists)
            {
                TraceLog.ConfigureFromFile(logConfig);
            }
            else
            {
                logConfig = new FileInfo(Path.Combine(folders.ProgramDataCof, logConfigName));
                if (logConfig.Exists)
                {
                    TraceLog.ConfigureFromFile(logConfig);
                }
                else
                {
                    TraceLog.Configure();
                }
            }

			// After the fallback, logConfig points to the ProgramData path that does not exist, so
			// "NONE" is logged.
			string logfilesetup = logConfig.Exists ? logConfig.FullName : "NONE";
			TraceLog.Info(FrameworkLogCategory.Default, "Basic initialization: logger is setup from: {0}",  logfilesetup);

			// We do not want to have the default log to logs folder in pioneer main directory
			// FILE:Log.txt?:log4net.Appender.RollingFileAppender:FILENAME=.\Log\Log.txt  

			string defaultlogfilepath = TraceLog.GetDefaultTraceFilePath(FrameworkLogCategory.Default);
			// The default log is moved to the temp folder only if no existing file is already
			// configured for it.
			if (string.IsNullOrEmpty(defaultlogfilepath) || !File.Exists(defaultlogfilepath)) // do nothing if there is already some log redirected for default
			{
				TraceLog.SetDefaultTraceFolderPath(FrameworkLogCategory.Default, Path.GetTempPath());
			}
        }
        #endregion
    }
}
