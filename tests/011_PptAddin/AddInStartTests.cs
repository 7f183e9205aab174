using System;
using System.Diagnostics;
using System.IO;
using DrameVel.Cof.Framework;
using Xunit;

namespace Program.Tests.PptAddin
{
    public class AddInStartTests
    {
        /// <summary>
        /// Runs the stand-in host from the build's output folder, where Core finds its assemblies and
        /// plug-ins. Core builds the ribbon with WPF types; where the runtime has no WPF (Mono), the
        /// host reports that instead of the ribbon.
        /// </summary>
        [Theory]
        [InlineData("excel", "SapExcelAddIn", "")]
        [InlineData("powerpoint", "SapPptAddIn", "DrameVel.Cof.Core.Office.CofComObject")]
        [InlineData("word", "SapWordAddIn", "DrameVel.Cof.Core.Office.CofComObject")]
        public void TheHostStartsTheAddInAndAsksCoreForTheRibbonOfItsProgram(string program, string addIn, string automationObject)
        {
            string host = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Debug", "OfficeHost.exe"));
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : host, (mono ? "\"" + host + "\" " : "") + program)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                if (automationObject != "")
                    Assert.Contains("Automation object: " + automationObject, output);
                if (process.ExitCode == 0)
                    Assert.Contains("<customUI xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\" xmlns:x=\"" + addIn + "\"", output);
                else
                    Assert.Contains("The add-in's ribbon could not be built: Could not load file or assembly 'PresentationFramework", error.Result);
            }
        }

        /// <summary>
        /// The automation object that the add-in hands to the office program is Core's service for
        /// the launcher and the plug-ins (Block, Unblock, LaunchWithFile). The start runs through the
        /// stand-in host in an application domain whose folder is the build's output, where Core
        /// finds its assemblies.
        /// </summary>
        [Theory]
        [InlineData("powerpoint")]
        [InlineData("word")]
        public void CoreHoldsTheAutomationObjectThatTheAddInHandsToTheHost(string program)
        {
            string output = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Debug"));
            AppDomain domain = AppDomain.CreateDomain("Office", null, new AppDomainSetup { ApplicationBase = output });
            try
            {
                // Loaded from its bytes, this assembly binds its references in the output folder (Mono).
                domain.Load(File.ReadAllBytes(typeof(HostRun).Assembly.Location));
                var host = (HostRun)domain.CreateInstanceAndUnwrap(typeof(HostRun).Assembly.FullName, typeof(HostRun).FullName);

                Assert.Equal("DrameVel.Cof.Core.Office.CofComObject True", host.Start(program));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs in the output folder's domain; hands back only strings.</summary>
        public class HostRun : MarshalByRefObject
        {
            public string Start(string program)
            {
                OfficeHost.OfficeApplication application = program == "word" ? (OfficeHost.OfficeApplication)new OfficeHost.Word.Application() : new OfficeHost.PowerPoint.Application();
                string progId = program == "word" ? "SapWordAddIn" : "SapPptAddIn";
                var addIn = application.COMAddIns.Register(progId, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, progId + ".dll"));
                addIn.Connect = true;
                object service = FrameworkGlobals.CofOfficeApplication.ComService;
                return service?.GetType().FullName + " " + ReferenceEquals(service, addIn.Object);
            }
        }
    }
}
