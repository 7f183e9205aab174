/*
 * Checks how CrLauncherFile.Parse reads launcher XML given as a string. Each test parses one
 * document inline and asserts on the ICrLauncherFile it returns: one test covers the planning
 * environment and model, the other the platform connection beside a list of data connections.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.launcher;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// Reading a launcher file: its planning properties and its connections.
    /// </summary>
    public class LauncherFileTests
    {
        /// <summary>
        /// Runs once, before the first test of the class, so logging and configuration are ready
        /// before Parse is called.
        /// </summary>
        static LauncherFileTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        [Fact]
        public void EmptyPlanningModelLeavesTheRestOfTheFileRead()
        {
            // The Model element is empty, so PlanningModel comes back null, while the Environment
            // element before it is still read as PLAN.
            ICrLauncherFile file = CrLauncherFile.Parse(
                "<AnalysisLauncher><Environment>PLAN</Environment><Model/></AnalysisLauncher>");

            Assert.Equal("PLAN", file.PlanningEnvironment);
            Assert.Null(file.PlanningModel);
        }

        [Fact]
        public void DataConnectionKeepsItsOwnRfcSettingsBesideATopLevelTenant()
        {
            // Both connections say type NW, but the top-level one carries a Tenant with a UIHost
            // and the data connection a Server; the asserts expect web-service system info for the
            // first and RFC system info for the second.
            ICrLauncherFile file = CrLauncherFile.Parse(
                "<AnalysisLauncher>" +
                "<Connection type=\"NW\"><System>S4H</System><Tenant><UIHost>https://s4h.example.com</UIHost></Tenant></Connection>" +
                "<DataConnections><DataConnection><CUID>C1</CUID>" +
                "<ConnectionParameters type=\"NW\"><System>BW1</System><Server>bw1.example.com</Server></ConnectionParameters>" +
                "</DataConnection></DataConnections>" +
                "</AnalysisLauncher>");

            Assert.IsType<CoBwWsSystemInfo>(file.PlatformConnectionInfo.SystemInfo);
            Assert.Single(file.DataConnections);
            Assert.IsType<CoBwRfcSystemInfo>(file.DataConnections[0].ConnectionInfo.SystemInfo);
        }
    }
}
