/*
 * Checks how LauncherApplication reads its command line and the registry. A static constructor
 * points the machine registry at a temporary folder and registers a current version for the three
 * office programs. The failure test changes one entry at a time and restores it in finally, so the
 * other tests keep seeing a full set.
 */
using System;
using System.IO;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Launcher;
using DrameVel.Cof.Launcher.Officewrap.Constants;
using Microsoft.Win32;
using Xunit;

namespace Program.Tests.Launcher
{
    public class LauncherApplicationTests
    {
        static LauncherApplicationTests()
        {
            // The launcher only starts where the registry names the office programs' versions;
            // under Mono the machine registry is the folder that MONO_REGISTRY_PATH names.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "launcher-tests-registry"));
            foreach (var program in new[] { "Excel", "PowerPoint", "Word" })
            {
                SetCurrentVersion(program, program + ".Application.16");
            }
            new LoggingInitialization().SetupLogging("LauncherTests");
        }

        private static void SetCurrentVersion(string program, string version)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Classes\" + program + @".Application\CurVer"))
            {
                // A null value name writes the key's default value, which holds the program's
                // current version string.
                key.SetValue(null, version);
            }
        }

        /// <summary>
        /// Cases traced: no arguments give the default. The /APP switch matches in any case, but
        /// its value only in the case shown, so "word" falls back. The first /app value wins over
        /// later ones. A switch directly after /app is not taken as a value and also falls back. A
        /// launch file with the given extension picks the third program.
        /// </summary>
        [Theory]
        [InlineData(new string[0], MSOfficeApplication.MSExcel)]
        [InlineData(new[] { "/APP", "PPT" }, MSOfficeApplication.MSPowerpoint)]
        [InlineData(new[] { "/app", "word" }, MSOfficeApplication.MSExcel)]
        [InlineData(new[] { "/app", "WORD", "/app", "PPT" }, MSOfficeApplication.MSWinWord)]
        [InlineData(new[] { "/app", "/nosplash", "PPT" }, MSOfficeApplication.MSExcel)]
        [InlineData(new[] { @"C:\reports\sales.sapaow" }, MSOfficeApplication.MSWinWord)]
        public void ProgramTypeComesFromTheFirstAppValueOrTheLaunchFileExtension(string[] args, MSOfficeApplication expected)
        {
            Assert.Equal(expected, new LauncherApplication(args).ApplicationType);
        }

        /// <summary>
        /// With no switch no new process is made; /UseRunningProcess overrides /CreateProcess,
        /// while /NoLO forces a new process even beside /UseRunningProcess.
        /// </summary>
        [Theory]
        [InlineData(new string[0], false)]
        [InlineData(new[] { "/CreateProcess" }, true)]
        [InlineData(new[] { "/CreateProcess", "/UseRunningProcess" }, false)]
        [InlineData(new[] { "/NoLO", "/UseRunningProcess" }, true)]
        public void NewProcessOnlyOnRequestUnlessOtherAddInsAreSwitchedOff(string[] args, bool createNewProcess)
        {
            Assert.Equal(createNewProcess, new LauncherApplication(args).CreateNewProcess);
        }

        [Fact]
        public void MissingOrTooOldOfficeProgramStopsTheLauncher()
        {
            SetCurrentVersion("Word", "Word.Application.11");
            try
            {
                var tooOld = Assert.Throws<Exception>(() => new LauncherApplication(new[] { "/app", "WORD" }));
                Assert.Equal("Office 2003 is not supported!", tooOld.Message);
            }
            finally
            {
                SetCurrentVersion("Word", "Word.Application.16");
            }

            // Deleting the whole tree removes the CurVer key as well, so the constructor finds no
            // version at all.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Classes\PowerPoint.Application");
            try
            {
                var missing = Assert.Throws<Exception>(() => new LauncherApplication(MSOfficeApplication.MSPowerpoint));
                Assert.Contains("could not find PowerPoint", missing.Message);
            }
            finally
            {
                SetCurrentVersion("PowerPoint", "PowerPoint.Application.16");
            }
        }

        [Fact]
        public void OnlyALaunchedDocumentOpeningActionOpensAnEpmReport()
        {
            const string actions = "<ns11:ActionList xmlns:ns11=\"http://xml.sap.com/2010/03/sbc/bpf\">" +
                                   "<ns11:ActionLink Launched=\"{0}\"><ns11:Action Name=\"{1}\"/></ns11:ActionLink></ns11:ActionList>";

            // Only the pairing of Launched true with the OpenSpecificReport action counts; either
            // part alone gives false.
            Assert.True(LauncherApplication.IsOpeningEpmReport(string.Format(actions, "true", "OpenSpecificReport")));
            Assert.False(LauncherApplication.IsOpeningEpmReport(string.Format(actions, "true", "Refresh")));
            Assert.False(LauncherApplication.IsOpeningEpmReport(string.Format(actions, "false", "OpenSpecificReport")));
        }
    }
}
