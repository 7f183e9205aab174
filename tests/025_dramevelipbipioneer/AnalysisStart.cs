using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Localisation;

namespace Program.Tests.BiCofPlugin
{
    /// <summary>
    /// Sets up logging, configuration and localisation as Core does before it loads the plug-ins, with
    /// the office program's language: English (United States).
    /// </summary>
    internal static class AnalysisStart
    {
        static AnalysisStart()
        {
            new LoggingInitialization().SetupLogging("BiCofPluginTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = 1033;
        }

        public static void Run()
        {
        }
    }
}
