using System;
using System.IO;
using System.Reflection;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.ApplicationBuilder.Utilities;

namespace BPFPlugIn.Utilities
{
    public class HelpFileLocalizer
    {
        /// <summary>
        /// File name of the introduction page, tried before the index page. Do not interpret the
        /// value.
        /// </summary>
        public const string introHelpFile = "ef00f910a5ba45ea8a3dde0f56bb825f";

        public const string indexHelpFile = "index";

        /// <summary>
        /// Relative to the assembly folder; {0} is the UI language code and {1} the file name
        /// without extension, e.g. "Help\CustomUi\en\index.html".
        /// </summary>
        public const string HelpPathPattern = @"Help\CustomUi\{0}\{1}.html";

        /// <summary>
        /// Gets the location of the help file corresponding to the current UI language.
        /// </summary>
        public Uri HelpLocation { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HelpFileLocalizer()
        {
            // CodeBase is a file URI, so LocalPath turns it into a plain file system path before
            // FileInfo uses it.
            string assemblyCodeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath; // removes the file:/// appendix
            var assemblyPath = new FileInfo(assemblyCodeBase);

            // With no folder there is nowhere to look, so HelpLocation stays null and callers must
            // allow for that.
            if (assemblyPath.Directory == null)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, string.Format("assemblyPath.Directory is null, assembly path is {0}", assemblyCodeBase));
                return;
            }

            string helpMainDirectory = assemblyPath.Directory.ToString();
            string locale = LocalisationGlobals.Locale.SapUiLanguage;
            Uri uriHelpLocation;

            // The introduction page wins in any language, including the English fallback, before
            // the index page is tried at all.
            if (TryGetHelpFilePath(introHelpFile, helpMainDirectory, locale, out uriHelpLocation))
            {
                this.HelpLocation = uriHelpLocation;
            }
            else if (TryGetHelpFilePath(indexHelpFile, helpMainDirectory, locale, out uriHelpLocation))
            {
                this.HelpLocation = uriHelpLocation;
            }
        }

        /// <summary>
        /// Tries to get the help file path for a given language, based on the provided locale.
        /// If a file with the same locale does not exist, then attempts to find the english file.
        /// Returns whether or not the file was found.
        /// </summary>
        /// <returns>True, if the help file was found. False, if either locale or english files were not found.</returns>
        private bool TryGetHelpFilePath(string fileName, string helpMainDirectory, string locale, out Uri filePath)
        {
            filePath = null;

            bool result = false;

            FileInfo webpageFile = new FileInfo(
                Path.Combine(helpMainDirectory, string.Format(HelpPathPattern, locale, fileName)));

            // The English copy is tried only when the page for the current locale is missing.
            if (webpageFile.Exists)
            {
                filePath = new Uri("file://" + webpageFile.FullName);
                result = true;
            }
            else
            {
                webpageFile = new FileInfo(
                    Path.Combine(helpMainDirectory, string.Format(HelpPathPattern, "en", fileName)));

                if (webpageFile.Exists)
                {
                    filePath = new Uri("file://" + webpageFile.FullName);
                    result = true;
                }
            }

            return result;
        }
    }
}
