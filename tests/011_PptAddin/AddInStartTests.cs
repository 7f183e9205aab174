using System;
using System.IO;
using DrameVel.Cof.Framework;
using Xunit;

namespace Program.Tests.PptAddin
{
    public class AddInStartTests
    {
        /// <summary>
        /// Starts the add-in in the stand-in host, in an application domain whose folder is the build's
        /// output, where Core finds its assemblies and plug-ins. The automation object that the add-in
        /// hands to the host is Core's service for the launcher and the plug-ins (Block, Unblock,
        /// LaunchWithFile). Core builds the ribbon with WPF types; where the runtime has no WPF (Mono),
        /// the host reports that instead of the ribbon.
        /// </summary>
        [Theory]
        [InlineData("excel", "SapExcelAddIn", "")]
        [InlineData("powerpoint", "SapPptAddIn", "DrameVel.Cof.Core.Office.CofComObject")]
        [InlineData("word", "SapWordAddIn", "DrameVel.Cof.Core.Office.CofComObject")]
        public void TheHostStartsTheAddInAndAsksCoreForTheRibbonOfItsProgram(string program, string addIn, string automationObject)
        {
            string output = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Debug"));
            AppDomain domain = AppDomain.CreateDomain("Office", null, new AppDomainSetup { ApplicationBase = output });
            try
            {
                // Loaded from its bytes, this assembly binds its references in the output folder (Mono).
                domain.Load(File.ReadAllBytes(typeof(HostRun).Assembly.Location));
                var host = (HostRun)domain.CreateInstanceAndUnwrap(typeof(HostRun).Assembly.FullName, typeof(HostRun).FullName);
                string[] started = host.Start(program, addIn);

                Assert.Equal(automationObject + " True", started[0]);
                if (started[1] != null)
                    Assert.Contains("<customUI xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\" xmlns:x=\"" + addIn + "\"", started[1]);
                else
                    Assert.Contains("The add-in's ribbon could not be built: Could not load file or assembly 'PresentationFramework", started[2]);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs in the output folder's domain; hands back only strings: the automation object
        /// and whether Core holds it, the ribbon, and what the host reported.</summary>
        public class HostRun : MarshalByRefObject
        {
            public string[] Start(string program, string progId)
            {
                OfficeHost.OfficeApplication application = program == "excel" ? new OfficeHost.Excel.Application()
                    : program == "word" ? (OfficeHost.OfficeApplication)new OfficeHost.Word.Application() : new OfficeHost.PowerPoint.Application();
                var error = new StringWriter();
                Console.SetError(error);
                var addIn = application.COMAddIns.Register(progId, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, progId + ".dll"));
                addIn.Connect = true;
                object service = FrameworkGlobals.CofOfficeApplication.ComService;
                return new[] { addIn.Object?.GetType().FullName + " " + ReferenceEquals(service, addIn.Object), addIn.CustomUI, error.ToString() };
            }
        }
    }
}
