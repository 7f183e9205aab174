/*
 * Tests which worksheet types a manager offers as targets for a sheet type; logging, configuration
 * and localisation are set up before each test.
 */
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Plugin.Excel;
using Xunit;

namespace Program.Tests.Core
{
    public class WorksheetTypeTests
    {
        public WorksheetTypeTests()
        {
            new LoggingInitialization().SetupLogging("Test");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void ASheetIsOfferedTheTypesItsOwnTypeMayMoveTo()
        {
            var manager = new CofWorksheetTypeManager();
            var report = new SheetType("Report");
            var input = new SheetType("Input", report);
            manager.RegisterWorksheetType(report, InterfaceFake<IExcelPlugin>.Of(new object()));
            manager.RegisterWorksheetType(input, InterfaceFake<IExcelPlugin>.Of(new object()));

            // Input lists Report among its targets, so Report is offered to Input, while Report
            // lists no plug-in target and Input is not offered to it.
            Assert.Contains(report, manager.GetTransitionnableWorksheetTypes(input));
            Assert.DoesNotContain(input, manager.GetTransitionnableWorksheetTypes(report));
            // Every type offered for Report is one that Report itself allows, so the manager's
            // list agrees with CanTransitionTo.
            Assert.All(manager.GetTransitionnableWorksheetTypes(report), type => Assert.True(report.CanTransitionTo(type)));
        }

        /// <summary>A worksheet type of a plug-in that may move to the given types besides the built-in ones.</summary>
        private class SheetType : CofWorksheetType
        {
            public SheetType(string id, params ICofWorksheetType[] targets) : base(id, "plugin")
            {
                // The targets join the set of allowed types, so a type given twice is kept once.
                WorksheetTypesICanTransitionTo.UnionWith(targets);
            }
        }
    }
}
