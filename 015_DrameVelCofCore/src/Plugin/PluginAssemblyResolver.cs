/*
 * Resolves assemblies the runtime cannot find by probing for "<simple name>.dll" in named
 * subfolders of a "Plugins" directory beside the assembly that holds this code. The constructor
 * hooks the AppDomain AssemblyResolve event, so probing is live as soon as an instance exists, and
 * AddFolder supplies the subfolder names in the order they are searched. The handler returns null
 * when no folders are registered, the name cannot be parsed, it names a resource or serializer
 * assembly, no file matches, or loading fails. When several folders hold the file, the first
 * registered folder wins.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
namespace DrameVel.Cof.Core.Plugin
{
    public class PluginAssemblyResolver : IPluginAssemblyResolver
    {
        private List<string> mFolderList = null;

        public PluginAssemblyResolver()
        {
            // The AppDomain event keeps a reference to this instance, so it stays alive and keeps
            // probing for as long as the domain lives.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            mFolderList = new List<string>();
        }

        public void AddFolder(string iFolder)
        {
            // Null or empty names are dropped, but duplicates are kept: a folder added twice is
            // probed twice, counts as two hits and triggers the duplicate error log below.
            if (!String.IsNullOrEmpty(iFolder))
            {
                mFolderList.Add(iFolder);
            }
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (mFolderList == null || mFolderList.Count == 0)
            {
                return null;
            }
            // The base directory comes from the CodeBase URI of the assembly holding this code,
            // not from the process's current directory.
            String lCofFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            String lAssemblyFileName = null;
            Assembly lAssembly = null;
            AssemblyName lRequestedAssemblyName = null;

            try
            {
                // A malformed display name throws here; it is logged, the name stays null, and the
                // method falls through to return null.
                lRequestedAssemblyName = new AssemblyName(args.Name);
            }
            catch (Exception ex)
            {
                TraceLog.Info(FrameworkLogCategory.Default, ex);
            }

            if (lRequestedAssemblyName != null && !lRequestedAssemblyName.Name.EndsWith(".resources") && !lRequestedAssemblyName.Name.EndsWith(".XmlSerializers"))
            {
                lAssemblyFileName = lRequestedAssemblyName.Name + ".dll";
                String pluginsFolder = Path.Combine(lCofFolder, "Plugins");
                List<String> lFilesFound = new List<string>();

                foreach (String lFolder in mFolderList)
                {
                    String lAssemblyFilePath = Path.Combine(Path.Combine(pluginsFolder, lFolder), lAssemblyFileName);

                    if (!File.Exists(lAssemblyFilePath))
                    {

                        TraceLog.Info(FrameworkLogCategory.Default, string.Format("Assembly '{0}' was not found in {1}.", lAssemblyFileName, lAssemblyFilePath));
                        continue;
                    }

                    TraceLog.Info(FrameworkLogCategory.Default, string.Format("Assembly '{0}' was found in {1}.", lAssemblyFileName, lAssemblyFilePath));
                    lFilesFound.Add(lAssemblyFilePath);
                }

                if (lFilesFound.Count > 0)
                {
                    // With two or more hits, only the first is loaded, and that is the one whose
                    // folder was added first.
                    if (lFilesFound.Count >= 2)
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, string.Format("Assembly {0} found {1} times. Taking the one found first: {2}", lAssemblyFileName, lFilesFound.Count, lFilesFound[0]));
                    }
                    try
                    {
                        lAssembly = Assembly.LoadFrom(lFilesFound[0]);

                        TraceLog.Info(FrameworkLogCategory.Default, string.Format("Assembly '{0}' loaded.", lFilesFound[0]));
                    }
                    catch (Exception)
                    {
                        // A load failure is only logged; lAssembly stays null, so the runtime sees
                        // the request as unresolved.
                        TraceLog.Info(FrameworkLogCategory.Default, string.Format("Tried to load Assembly '{0}' but failed. Returning null", lFilesFound[0]));
                    }
                }
                else
                {
                    TraceLog.Info(FrameworkLogCategory.Default, string.Format("Assembly '{0}' not found.", lAssemblyFileName));
                }
            }

            return lAssembly;
        }
    }
}
