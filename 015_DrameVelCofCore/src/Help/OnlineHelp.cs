using System;
using System.Diagnostics;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.Help
{
    /// <summary>
    /// Class for building and opening online help url
    /// </summary>
    public class OnlineHelp
    {
        /// <summary>
        /// One builder is shared by every call, so each build overwrites its product or topic
        /// fields before reading the URL; calls are not isolated from each other.
        /// </summary>
        private static readonly HelpUrlBuilder _helpUrlBuilder;
        private static bool _isDraft = false;

        /// <summary>
        /// Version, language and draft flag are fixed once per process; a locale change after first
        /// use is not picked up here.
        /// </summary>
        static OnlineHelp()
        {
            _helpUrlBuilder = new HelpUrlBuilder();
            _helpUrlBuilder.SetMajorVersion("2");
            _helpUrlBuilder.SetMinorVersion("8");
            _helpUrlBuilder.SetServicePack("18");
            _helpUrlBuilder.SetLanguage(LocalisationGlobals.Locale.SapUiLanguage);
            _helpUrlBuilder.SetDraft(_isDraft);
        }

        /// <summary>
        /// Opens the help page for the parameters of the given provider.
        /// </summary>
        public static void ShowHelp(IHelpParamsProvider helpParamsProvider)
        {
            ShowHelp(BuildHelpUrl(helpParamsProvider));
        }

        /// <summary>
        /// Open help for the current product and version.
        /// </summary>
        public static void ShowHelp()
        {
            ShowHelp(BuildProductOnlineHelpUrl(OnlineHelpParameters.DefaultProductName));
        }

        public static string BuildHelpUrl(IHelpParams helpParams)
        {
            return BuildOnlineHelpUrl(helpParams.ProductId, helpParams.TopicId);
        }

        #region Private Methods

        /// <summary>
        /// Only URLs the builder accepts are started, and any failure to launch is logged rather
        /// than thrown, so a help click never breaks the caller.
        /// </summary>
        private static void ShowHelp(string onlineHelpUrl)
        {
            try
            {
                if (HelpUrlBuilder.IsValidUrl(onlineHelpUrl))
                {
                    // Starting a URL hands it to the shell, which opens it in the default browser.
                    Process.Start(onlineHelpUrl);
                }
            }
            catch (Exception e)
            {
                TraceLog.Error(FrameworkLogCategory.Default, e, "Exception occured while opening online help URL.");
            }
        }

        private static string BuildHelpUrl(IHelpParamsProvider helpParamsProvider)
        {
            return BuildHelpUrl(helpParamsProvider.HelpParams);
        }

        /// <summary>
        /// Builds an URL for the product's general (home) page 
        /// </summary>
        private static string BuildProductOnlineHelpUrl(string productName)
        {
            // Sets only the product name; product and topic ids left by an earlier topic build
            // stay on the shared builder.
            _helpUrlBuilder.SetProductName(productName);
            return _helpUrlBuilder.GetProductUrl();
        }

        /// <summary>
        /// Builds an URL for the topic's page 
        /// </summary>
        private static string BuildOnlineHelpUrl(string productId, string helpTopicId)
        {
            // Both fields are overwritten on every call, so a null topic id clears the one from
            // the previous request.
            _helpUrlBuilder.SetProductId(productId);
            _helpUrlBuilder.SetTopicId(helpTopicId);
            return _helpUrlBuilder.GetUrl();
        }

        #endregion Private Methods
    }
}
