using System;
using System.Diagnostics;
using System.IO;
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
    }
}
