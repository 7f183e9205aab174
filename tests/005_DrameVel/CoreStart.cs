using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Localisation;

namespace Program.Tests.CoreExt
{
    /// <summary>
    /// Sets up logging, configuration and texts as Core does before its dialogs and services run.
    /// </summary>
    internal static class CoreStart
    {
        static CoreStart()
        {
            new LoggingInitialization().SetupLogging("CoreExtTests");
            new ConfigurationInitialisation().SetupConfiguration();
            LocalisationGlobals.CofTexts = new DesignXmlTranslationServiceAdapter();
        }

        public static void Run()
        {
        }
    }
}
