/*
 * Exposes the plugin host to callers over COM: it activates and hands out plugins, redirects one
 * plugin name to a separate COM add-in in Excel, Word or PowerPoint, and processes launcher XML
 * files. LaunchWithFile rejects requests while a launch is running or Block has been called more
 * often than Unblock. When it accepts, it times the work and passes the file to
 * LaunchWithFileInner. That method parses the file and hands each Plugin element to its registered
 * plugin, or sends the actions to the external add-in. It may then pass the whole document to the
 * Analysis plugin and finally deletes or keeps the file depending on the outcome.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Utils;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace DrameVel.Cof.Core.Office
{
	/// <summary>
	/// Shared with COM clients without a generated class interface, so callers reach it only
	/// through ISapCofComObject and IComService.
	/// </summary>
	[ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CofComObject : StandardOleMarshalObject, ISapCofComObject, IComService
    {
		/// <summary>
		/// Set once through SetAddInInitialized and never reset to false by this class.
		/// </summary>
		bool _isAddInInitialized = false;
        private IPluginDictionary _pluginDictionary;
        private const string PluginNameAnalysisOffice = "dramevel.ip.bi.pioneer";
        private const string PluginNameEpm = "dramevel.epm.FPMXLClient";
        /// <summary>
        /// True only while LaunchWithFileInner runs; LaunchWithFile reads it to answer Busy to a
        /// second launcher call made during a launch.
        /// </summary>
        private bool _isWorking = false;
		private int _isBlocked = 0; // count the activities which block handling of the incoming launcher file
        /// <summary>
        /// Static, so every instance shares the application object passed to the most recent
        /// constructor call; the static RedirectOnEpmAddin depends on it.
        /// </summary>
        private static object _officeApplication;

        /// <summary>
        /// Can be null; every use goes through ?. so profiling is simply skipped and a null
        /// IDisposable in a using block is allowed.
        /// </summary>
        private IProfilingService ProfilingService => FrameworkGlobals.CofOfficeApplication.ProfilingService;

		public CofComObject(IPluginDictionary pluginDictionary, Object officeApplication)
		{
			_pluginDictionary = pluginDictionary;
            _officeApplication = officeApplication;
		}

		/// <summary>
		/// Returns true only if the plugin exists and its Mode reads Active after SetMode, so a
		/// plugin that refuses activation yields false.
		/// </summary>
		public bool ActivatePlugin(string pluginName)
        {
            TraceLog.Debug(FrameworkLogCategory.Default, "ActivatePlugin START for: " + pluginName);
            // Only the profiling label changes, for example "dramevel.ip.bi.pioneer" is timed as
            // "Activate Plugin: Analysis"; the lookup still uses the original name.
            string pluginTechnicalName = (pluginName == PluginNameAnalysisOffice) ? "Analysis" : pluginName;
            bool bRet = false;
            using (ProfilingService?.Start(this, ProfilingTimeType.Performance,
                "Activate Plugin: " + pluginTechnicalName))
            {
                if (_pluginDictionary != null)
                {
                    IPlugin plugin;
                    // TryGetValue leaves plugin null for an unknown name, which falls through to
                    // return false.
                    _pluginDictionary.Plugins.TryGetValue(pluginName, out plugin);
                    if (plugin != null)
                    {
                        plugin.SetMode(PluginModeEnum.Active);
                        if (plugin.Mode == PluginModeEnum.Active)
                        {
                            bRet = true;
                        }
                    }
                }

                TraceLog.Debug(FrameworkLogCategory.Default, "ActivatePlugin END for: " + pluginName);
            }

            return bRet;
        }

        /// <summary>
        /// Unlike GetAndActivatePlugin this never activates anything; an inactive plugin gives
        /// null.
        /// </summary>
        public object GetPlugin(string pluginName)
        {
            if (pluginName == PluginNameEpm)
            {
                // The EPM name is not looked up in the plugin dictionary at all; it is answered by
                // the add-in found on the host application, and a null result becomes an
                // exception.
                object retObject = RedirectOnEpmAddin();

                if (retObject != null)
                {
                    return retObject;
                }
                else
                {
                    throw new Exception( "Only Excel, Word and PPT are supported through EPM Automation");
                }
            }
            
            // Uses the indexer rather than TryGetValue, so an unknown name behaves however the
            // dictionary's indexer handles a missing key.
            IPlugin plugin = _pluginDictionary?.Plugins[pluginName];
            if (plugin == null || plugin.Mode != PluginModeEnum.Active)
            {
                return null;
            }
            return plugin.ComObject;
        }

        /// <summary>
        /// Checks the stored application against the Excel, Word and PowerPoint interfaces in that
        /// order; any other host, including null, returns null.
        /// </summary>
        public static object RedirectOnEpmAddin()
        {
            // Together with the 100 ms sleep this caps the wait: the Object property is read up to
            // 10 times with at most 9 sleeps, about 900 ms before giving up.
            const int loopCount = 10;
            object connectValue = "FPMXLClient.Connect";
            if (_officeApplication is Microsoft.Office.Interop.Excel._Application application1)
            {
	            // Looks up the COM add-in registered under connectValue; its Object property is
	            // what callers receive.
	            COMAddIn addIn = application1.COMAddIns.Item(ref connectValue);
	            object returnObject;
	            int showEpmCounter = 0;
	            // Trace: on the first read null gives counter 1 and a sleep; on the tenth read
	            // counter reaches 10 and the loop breaks even if still null; a non-null value on
	            // any read ends the loop.
	            do
	            {
		            returnObject = addIn.Object;
		            showEpmCounter += 1;
		            
		            if (showEpmCounter >= loopCount)
		            {
			            break;
		            }
		            else if (returnObject == null)
		            {
			            Thread.Sleep(100); // wait for new EPM process to start
		            }
	            } while (returnObject == null);

	            // Failure is only logged; the caller decides what a null result means.
	            if (returnObject == null)
	            {
		            TraceLog.Error(FrameworkLogCategory.Default, "EPM plugin redirection to EPM add-in for Excel failed.");
	            }
	            
	            return returnObject;
            }
            else if (_officeApplication is Microsoft.Office.Interop.Word._Application application2)
            {
	            // Same polling as the Excel branch, against Word's add-in collection.
	            COMAddIn addIn0 = application2.COMAddIns.Item(ref connectValue);
	            object returnObject;
	            int showEpmCounter = 0;
	            do
	            {
		            returnObject = addIn0.Object;
		            showEpmCounter += 1;
		            
		            if (showEpmCounter >= loopCount)
		            {
			            break;
		            }
		            else if (returnObject == null)
		            {
			            Thread.Sleep(100); // wait for new EPM process to start
		            }
	            } while (returnObject == null);

	            if (returnObject == null)
	            {
		            TraceLog.Error(FrameworkLogCategory.Default, "EPM plugin redirection to EPM add-in for Word failed.");
	            }
	            
	            return returnObject;
            }
            else if (_officeApplication is PPT._Application application3)
            {
	            // Same polling again, against PowerPoint's add-in collection.
	            COMAddIn addIn1 = application3.COMAddIns.Item(ref connectValue);
	            object returnObject;
	            int showEpmCounter = 0;
	            do
	            {
		            returnObject = addIn1.Object;
		            showEpmCounter += 1;
		            
		            if (showEpmCounter >= loopCount)
		            {
			            break;
		            }
		            else if (returnObject == null)
		            {
			            Thread.Sleep(100); // wait for new EPM process to start
		            }
	            } while (returnObject == null);

	            if (returnObject == null)
	            {
		            TraceLog.Error(FrameworkLogCategory.Default, "EPM plugin redirection to EPM add-in for PowerPoint failed.");
	            }
	            
	            return returnObject;
            }

            return null;
        }

        /// <summary>
        /// Sends three strings to the add-in: the lcid text, the first child of connection
        /// serialised to XML, and the first child of actions serialised to XML. Any missing element
        /// or empty container returns false before any call is made.
        /// </summary>
        private bool PushActionsToEpmAddin(object epmPluginRedirectionToEpmAddin, XElement epmPluginElement)
        {
	        if (epmPluginRedirectionToEpmAddin == null)
	        {
		        return logMessageAndReturnFalse("epmPluginRedirectionToEpmAddin is NULL");
	        }

	        // Only direct children of the Plugin element are searched, and only the first lcid is
	        // used.
	        XElement lcidElement = epmPluginElement.Elements()
		        .FirstOrDefault(x => x.Name == "lcid");
	        if (lcidElement == null)
	        {
		        return logMessageAndReturnFalse("lcid element not found");
	        }

	        string ehbcsSendLcidValue = lcidElement.Value;

	        XElement connectionElement = epmPluginElement.Elements()
		        .FirstOrDefault(x => x.Name == "connection");
	        if (connectionElement == null)
	        {
		        return logMessageAndReturnFalse("connection element not found");
	        }

	        if (!connectionElement.Elements().Any())
	        {
		        return logMessageAndReturnFalse("connection element does not contain child elements");
	        }

	        // Extra children after the first are ignored, both here and for actions below.
	        XElement connectionSendElement = connectionElement.Elements().ToList()[0];
	        string ehbcsConnectionSendValue = GetXmlStringFromXElement(connectionSendElement);

	        XElement actionsElement = epmPluginElement.Elements()
		        .FirstOrDefault(x => x.Name == "actions");
	        if (actionsElement == null)
	        {
		        return logMessageAndReturnFalse("actions element not found");
	        }

	        if (!actionsElement.Elements().Any())
	        {
		        return logMessageAndReturnFalse("actions element does not contain any child element");
	        }

	        XElement actionsSendElement = actionsElement.Elements().ToList()[0];
	        string ehbcsActionsSendValue = GetXmlStringFromXElement(actionsSendElement);

	        // Example: <actions Type="Ref"> calls PushActionsByRef; a missing attribute or any
	        // other value such as "Value" or "ref" calls PushActionsByValue, since the comparison
	        // is exact.
	        XAttribute type = actionsElement.Attributes("Type").FirstOrDefault();
            try
            {
	            // dynamic resolves the method by name at run time on the COM object, so a missing
	            // method throws and is handled by the catch below.
	            if (type != null && type.Value == "Ref")
	            {
		            dynamic epmPluginRedirectionToEpmAddinByRef =
			            epmPluginRedirectionToEpmAddin;
		            epmPluginRedirectionToEpmAddinByRef.PushActionsByRef(ehbcsActionsSendValue,
			            ehbcsSendLcidValue, ehbcsConnectionSendValue);
	            }
	            else
	            {
		            dynamic epmPluginRedirectionToEpmAddinByValue =
			            epmPluginRedirectionToEpmAddin;
		            epmPluginRedirectionToEpmAddinByValue.PushActionsByValue(ehbcsActionsSendValue,
			            ehbcsSendLcidValue, ehbcsConnectionSendValue);
	            }

	            return true;
            }
            catch (Exception ex)
            {
	            // The exception is logged here, then the final return logs a second, general
	            // message and returns false.
	            TraceLog.Error(FrameworkLogCategory.Default, "EPM plugin redirection to EPM add-in failed.\n" + ex.Message);
            }

            return logMessageAndReturnFalse("EPM plugin redirection to EPM add-in failed. Error(s) occured, see above.");
        }

        /// <summary>
        /// Appends " returning false" to every message so log lines show the result.
        /// </summary>
        private bool logMessageAndReturnFalse(string message)
        {
	        TraceLog.Error(FrameworkLogCategory.Default, message + " returning false");
	        return false;
        }

        /// <summary>
        /// Serialises one element as its own indented XML string, without a declaration, for the
        /// add-in.
        /// </summary>
        private string GetXmlStringFromXElement(XElement xElement)
        {
	        var stringBuilder = new StringBuilder();
	        // OmitXmlDeclaration keeps the string to the element's markup alone, which is the form
	        // passed as each argument.
	        var xmlWriterSettings = new XmlWriterSettings
	        {
		        Encoding = Encoding.UTF8, OmitXmlDeclaration = true, Indent = true
	        };

	        using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings))
	        {
		        xElement.WriteTo(xmlWriter);
	        }

	        return stringBuilder.ToString();
        }

        /// <summary>
        /// Activates the plugin on demand, so callers get its COM object whether or not it was
        /// active before; null if missing or activation fails.
        /// </summary>
        public object GetAndActivatePlugin(string pluginName)
        {
            IPlugin plugin = _pluginDictionary?.Plugins[pluginName];
            if (plugin == null)
            {
                return null;
            }

            // Short-circuits: an already active plugin is returned without calling ActivatePlugin
            // again.
            if (plugin.Mode == PluginModeEnum.Active || ActivatePlugin(pluginName))
            {
                return plugin.ComObject;
            }

            return null;
        }
        /// <summary>
        /// Returns a LaunchResult value as int for COM callers; Busy tells the launcher this
        /// request was not taken.
        /// </summary>
        public int LaunchWithFile(string fileName, bool officeIsReused, string callerId)
        {
            // Checked before any file access, so a rejected request leaves the launcher file
            // untouched.
            if (_isWorking || _isBlocked > 0)
            {
                TraceLog.Debug(FrameworkLogCategory.Default,string.Format("COF was called by the launcher with callerId {0} but is not ready for this request (blocked={1})", callerId, _isBlocked));
                return (int) LaunchResult.Busy;
            }

            // The file's creation time serves as the start of the end-to-end measurement, so the
            // timing includes the time before this call arrived.
            DateTime launchTime = File.GetCreationTime(fileName);
            using (ProfilingService?.Start(this, ProfilingTimeType.Performance, "E2E Time for Launching", launchTime, false))
            {
                // This entry ends as soon as the launch call arrives, measuring the time from file
                // creation to here.
                var e2eEntry = ProfilingService?.Start(this, ProfilingTimeType.Performance,
                    "Preparation Phase: Until Excel/Analysis is ready to consume launcher file",
                    launchTime, true);
                try
                {
                }
                finally
				{
                    e2eEntry?.Dispose();
                }
                
                // Times only the inner processing; both entries run inside the outer end-to-end
                // entry.
                var officeApplicationEntry = ProfilingService?.Start(this,
                    ProfilingTimeType.Performance, "Processing within Excel/Analysis");
                try
                {
                    // The finally blocks dispose the profiling entries even when the inner method
                    // throws.
                    return LaunchWithFileInner(fileName, officeIsReused, callerId);
                }
                finally
				{
                    officeApplicationEntry?.Dispose();
                }
            }
        }

        public bool AddInInitialized()
        {
	        return _isAddInInitialized;
        }
        
        public void SetAddInInitialized()
        {
	        _isAddInInitialized = true;
        }

        /// <summary>
        /// Calls must be paired with Unblock; while the count is above zero LaunchWithFile answers
        /// Busy.
        /// </summary>
        public void Block()
        {
            _isBlocked++;
        }

		/// <summary>
		/// An extra Unblock is logged and the count clamped to 0, so one surplus call cannot make
		/// later blocks ineffective.
		/// </summary>
		public void Unblock()
        {
            _isBlocked--;
            if (_isBlocked < 0)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "ComObject blocking count error");
                _isBlocked = 0;
            }
        }
        /// <summary>
        /// Returns Failure for a missing file or missing plugin dictionary. Otherwise it returns
        /// the last result set while dispatching, and the launcher file is kept only when that
        /// result is Busy or configuration asks to keep it.
        /// </summary>
        private int LaunchWithFileInner(string fileName, bool officeIsReused,  string callerId)
        {
            // Set inside the method and cleared in finally, so an exception cannot leave the
            // object permanently busy.
            _isWorking = true;
            try
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "COF was called by the launcher with callerId: " + callerId);
                TraceLog.Debug(FrameworkLogCategory.Default, "LaunchWithFile: " + fileName);
                // Failure returns happen before the file is read or deleted.
                if (!File.Exists(fileName))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "LaunchFile does not exist!");
                    return (int) LaunchResult.Failure;
                }

                if (_pluginDictionary == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "PluginDictionary not set");
                    return (int) LaunchResult.Failure;
                }

                LaunchResult result = LaunchResult.Success;
                XDocument launchFile;
                // Only elements that are direct children of the root are examined below, for
                // language, Connection and Plugin.
                using (XmlReader reader = FortifiedXmlReaderFactory.Create(fileName))
                {
	                launchFile = XDocument.Load(reader);
                }
                
                // The language is applied only to a freshly started application, so a reused one
                // keeps its current locale setting.
                if (!officeIsReused)
                {
                    XElement sapUiLanguageElement = launchFile
                        .Elements()
                        .SelectMany(root => root.Elements(), (root, element) => new {root, element})
                        .Where(a => a.element.Name == "ClientLanguage")
                        .Select(a => a.element)
                        .FirstOrDefault();

                    if(sapUiLanguageElement != null)
                    {
                        ((Locale)LocalisationGlobals.Locale).SapUiLanguage = sapUiLanguageElement.Value;
                    }
                }

                    
                // Null root or a namespace not starting with "AOLauncher" gives false; the check
                // is case-sensitive.
                bool bIsBpfFile = launchFile.Root?.GetDefaultNamespace().ToString()
                    .StartsWith("AOLauncher", StringComparison.Ordinal) ?? false;

                // Any root child named Connection marks the file for the Analysis plugin after the
                // loop.
                bool isAnalysisFile = launchFile
                    .Elements()
                    .SelectMany(root => root.Elements(), (root, element) => new {root, element})
                    .Where(a => a.element.Name == "Connection")
                    .Select(a => a.element)
                    .FirstOrDefault() != null;
                
                // iterate over all Plugins (do not use LINQ as we want to execute rest of plugins even if one fails) ...
                foreach (XElement currentPluginElement in
                    launchFile
                        .Elements()
                        .SelectMany(root => root.Elements(), (root, element) => new {root, element})
                        .Where(a => a.element.Name == "Plugin")
                        .Select(a => a.element)
                        .ToList())
                {
                    // Indexing by id reads the attribute value.
                    string id = currentPluginElement.Attribute("id").Value;
                    IPlugin plugin = null;
                    // Known plugins are activated before their Launch is called, since a plugin
                    // may ignore a launch while inactive.
                    if (_pluginDictionary.Plugins.ContainsKey((string)id))
                    {
                        ActivatePlugin(id);
                        plugin = _pluginDictionary.Plugins[(string)id];
                    }

                    // The EPM id is redirected only when it is not a registered plugin. A failure
                    // sets Failure but does not stop the remaining plugins.
                    if (plugin == null && "dramevel.epm.FPMClient" == id)
                    {
		                try
		                {
                            TraceLog.Debug(FrameworkLogCategory.Default,
                                "Redirecting BPF actions to EPM add-in");
                            
                            object epmPluginRedirectionToEpmAddin = RedirectOnEpmAddin();
                            
			                if (PushActionsToEpmAddin(epmPluginRedirectionToEpmAddin, currentPluginElement) == false)
			                {
				                result = LaunchResult.Failure;
			                }
		                }
		                catch (Exception ex)
		                {
			                TraceLog.Error(FrameworkLogCategory.Default, "EPM plugin redirection to EPM add-in failed.\n" + ex.Message);
			                result = LaunchResult.Failure;
		                }
		                
		                // Skips the interface dispatch below, which would find nothing to call on
		                // a null plugin.
		                continue;
                    }

                    // A busy-aware plugin is preferred; an unknown id other than the EPM one
                    // matches neither interface and is only logged.
                    IPluginLaunchBusy pluginLaunchResult = plugin as IPluginLaunchBusy;
                    string providesLaunchResult = pluginLaunchResult != null ? "provides" : "does not provide";
                    TraceLog.Debug(FrameworkLogCategory.Default,
                        "plugin " + id + providesLaunchResult + " IPluginLaunchBusy");
                    if (pluginLaunchResult != null)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default,
                            "Calling Launch method of plugin " + id);
                        // The returned value replaces result outright, so a later Success can
                        // overwrite an earlier Failure, and Busy from any such plugin is kept only
                        // if nothing later replaces it.
                        result = pluginLaunchResult.Launch(currentPluginElement);
                    }
                    else
                    {
                        IPluginLaunch pluginLaunch = plugin as IPluginLaunch;
                        string providesLaunch = pluginLaunch != null ? "provides" : "does not provide";
                        TraceLog.Debug(FrameworkLogCategory.Default,
                            "plugin " + id + providesLaunch + " IPluginLaunch");
                        if (pluginLaunch != null)
                        {
                            TraceLog.Debug(FrameworkLogCategory.Default,
                                "Calling Launch method of plugin " + id);
                            // This interface can only move result to Failure, never back to
                            // Success.
                            if (!pluginLaunch.Launch(currentPluginElement))
                            {
                                result = LaunchResult.Failure;
                            }
                        }
                    }
                }
                // The Analysis plugin receives the whole root element, not one Plugin element, and
                // runs after all Plugin elements.
                if (isAnalysisFile || bIsBpfFile)
                {
                    ActivatePlugin(PluginNameAnalysisOffice);
                    // Each interface test reads the dictionary by indexer; if the plugin
                    // implements neither interface the result stays unchanged.
                    if (_pluginDictionary.Plugins[PluginNameAnalysisOffice] is IPluginLaunchBusy pluginLaunch0)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default,
                            "Calling Launch method of Analysis");
                        // As in the loop, this result replaces everything set before, including
                        // earlier failures.
                        result = pluginLaunch0.Launch(launchFile.Root);
                    }
                    else if (_pluginDictionary.Plugins[PluginNameAnalysisOffice] is IPluginLaunch pluginLaunch1)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default,
                            "Calling Launch method of Analysis");
                        if (!pluginLaunch1.Launch(launchFile.Root))
                        {
                            result = LaunchResult.Failure;
                        }
                    }
                }

                // if a file was launched while the launch is still busy and the file is not ready to be processed, then reject the launcher launch request, and the office component should not delete the launcher file. 
                if (result == LaunchResult.Busy)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, 
                        "Launch method returned Busy - do not delete launcher file " + fileName);
                }
                else if (!LaunchingConfiguration.Instance.KeepLaunchFile.Value)
                {
                    // Runs for both Success and Failure, so only Busy or the KeepLaunchFile
                    // setting keeps the file for a retry.
                    FileUtils.TryDeleteFile(fileName, 3);
                }
                
                // The caller receives the numeric LaunchResult value as int.
                return (int)result;
            }
            finally
            {
                // Cleared on every exit, including the early Failure returns.
                _isWorking = false;
            }
        }
    }
}
