using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Plugin;
using Xunit;

namespace Program.Tests.BiCofLoaderPlugin
{
    /// <summary>
    /// The add-ins' starts through the stand-in host, on the build's output: each start runs in an
    /// application domain of its own whose folder is the output folder, as the host example runs.
    /// </summary>
    public class LoaderPluginStartTests
    {
        private static readonly string Output = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Debug"));

        private static T InOutputFolder<T>(Func<HostRun, T> run)
        {
            AppDomain domain = AppDomain.CreateDomain("Office", null, new AppDomainSetup { ApplicationBase = Output });
            try
            {
                // Under Mono a file loaded once keeps, in every domain, the assemblies its references were
                // bound to in the tests' folder: loaded from its bytes, this assembly binds them in the output folder.
                domain.Load(File.ReadAllBytes(typeof(HostRun).Assembly.Location));
                var host = (HostRun)domain.CreateInstanceAndUnwrap(typeof(HostRun).Assembly.FullName, typeof(HostRun).FullName);
                return run(host);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Core composes the loader plug-in from Plugins/, hands it Core's application and, at the
        /// add-in's start-up, the office program's. Under Mono the spreadsheet's start-up stops before
        /// that, at Win32 hooks, and the ribbon stops in Core's own backstage (WPF), before the plug-ins
        /// are asked for theirs.
        /// </summary>
        [Theory]
        [InlineData("excel", "dramevel.ip.bi.pioneer.cofloaderplugin.ExcelPlugin", "ExcelApplication")]
        [InlineData("powerpoint", "dramevel.ip.bi.pioneer.cofloaderplugin.PptPlugin", "PptApplication")]
        public void TheStartComposesTheLoaderPluginAndHandsItTheApplication(string program, string plugin, string officeApplication)
        {
            string[] start = InOutputFolder(host => host.Start(program, officeApplication));

            bool handed = program == "powerpoint" || Type.GetType("Mono.Runtime") == null;
            Assert.Equal(new[] { plugin, Path.Combine(Output, "Plugins", "BiCofLoaderPlugin.dll"), "True", "Inactive", handed.ToString() }, start);
        }

        /// <summary>
        /// A click on an analysis button of the presentation program's ribbon activates the loader
        /// plug-in, which loads Plugins/AnalysisOffice/BiCofPlugin.dll and connects its Connect to the
        /// host's application: the presentation session holds its wrap. Under Mono the analysis
        /// session stops where it creates its commands (WPF), and Core's error dialog needs WPF too.
        /// </summary>
        [Fact]
        public void AClickOnAnAnalysisButtonConnectsTheAnalysisToTheApplication()
        {
            string[] click = InOutputFolder(host =>
            {
                host.Start("powerpoint", "PptApplication");
                return host.Click("Ribbon.AOPlugin.Analysis.DataSource.RefreshAll_Main");
            });

            Assert.Equal(Path.Combine(Output, "Plugins", "AnalysisOffice", "BiCofPlugin.dll"), click[0]);
            Assert.Equal("dramevel.ip.bi.pioneer.addins.pptwrap.PaPptApplicationWrap", click[1]);
            if (Type.GetType("Mono.Runtime") != null)
            {
                Assert.Contains("PresentationFramework", click[2]);
            }
        }

        /// <summary>Runs in the output folder's domain; hands back only strings.</summary>
        public class HostRun : MarshalByRefObject
        {
            private OfficeHost.OfficeApplication _application;
            private OfficeHost.ComAddIn _addIn;

            /// <summary>As the host example: registers the program's add-in and connects it.</summary>
            public string[] Start(string program, string officeApplication)
            {
                _application = program == "excel" ? (OfficeHost.OfficeApplication)new OfficeHost.Excel.Application() : new OfficeHost.PowerPoint.Application();
                string progId = program == "excel" ? "SapExcelAddIn" : "SapPptAddIn";
                _addIn = _application.COMAddIns.Register(progId, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, progId + ".dll"));
                _addIn.Connect = true;
                IPlugin plugin = FrameworkGlobals.CofOfficeApplication.Plugins["dramevel.ip.bi.pioneer"];
                return new[]
                {
                    plugin.GetType().FullName, plugin.GetType().Assembly.Location,
                    (plugin.CofApplication == FrameworkGlobals.CofOfficeApplication).ToString(), plugin.Mode.ToString(),
                    (plugin.GetType().Assembly.GetType("dramevel.ip.bi.pioneer.cofloaderplugin.LoaderGlobals").GetProperty(officeApplication).GetValue(null) != null).ToString()
                };
            }

            /// <summary>
            /// Asks the loader plug-in for its commands and custom UI, as Core's ribbon does past its own
            /// backstage, and clicks the control through the host.
            /// </summary>
            public string[] Click(string controlId)
            {
                var cof = FrameworkGlobals.CofOfficeApplication;
                var menu = cof.Plugins["dramevel.ip.bi.pioneer"].GetImplementation<IPluginMenuProvider>();
                menu.ConfigureCommands(cof.CommandFactory);
                menu.ConfigureBackstage(cof.BackstageFactory);
                menu.ConfigureRibbonMenu(cof.RibbonFactory);
                menu.ConfigureContextMenu(cof.ContextMenuFactory);
                Exception error = null;
                try
                {
                    _addIn.Click(controlId);
                }
                catch (Exception e)
                {
                    error = e;
                    while (error.InnerException != null) error = error.InnerException;
                }

                Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
                Assembly analysis = loaded.First(a => a.GetName().Name == "BiCofPlugin");
                object session = loaded.Select(a => a.GetType("dramevel.ip.bi.pioneer.powerpoint.main.PaSession")).First(t => t != null)
                    .GetProperty("Instance").GetValue(null);
                object application = session.GetType().GetProperty("PptApplication").GetValue(session);
                return new[] { analysis.Location, application?.GetType().FullName, error?.Message ?? "" };
            }
        }
    }
}
