using System;
using System.IO;
using System.Reflection;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Ppt;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.powerpoint.main;
using Xunit;

namespace Program.Tests.BiCofPlugin
{
    /// <summary>
    /// BiCofPlugin's Connect, created by name from its assembly as the loader plug-in (002) creates it,
    /// on the office programs of the stand-in host.
    /// </summary>
    public class ConnectTests
    {
        public ConnectTests()
        {
            AnalysisStart.Run();
            // The add-in keeps one session, of the program it was connected to.
            CoSession.Instance = null;
        }

        private static IConnect CreateConnect()
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BiCofPlugin.dll"));
            return assembly.CreateInstance("dramevel.ip.bi.pioneer.shared.addin2007.Connect") as IConnect;
        }

        /// <summary>The presentation program's application of Core, as far as Connect reads it.</summary>
        public class CofPptApplication
        {
            public Microsoft.Office.Interop.PowerPoint.Application PptApplication { get; set; }
            public object ProfilingService => null;
            public object ReleaseInfo => null;
            public DrameVel.Cof.Interfaces.Connection.IConnectionService ConnectionService { get; } = new DrameVel.Cof.ConnectionService.ConnectionService();
            public object ComService => null;
            public OfficeVersionEnum OfficeVersion => OfficeVersionEnum.Office2016;
            public OfficeApplicationEnum OfficeApplication => OfficeApplicationEnum.PowerPoint;
            public ICofPresentation GetCofPresentation(Microsoft.Office.Interop.PowerPoint.Presentation presentation) => null;
        }

        [Fact]
        public void ConnectWrapsTheSpreadsheetsCellsAndStylesForTheLoader()
        {
            var factory = Assert.IsAssignableFrom<IExcelWrapperFactory>(CreateConnect());
            // As the spreadsheet add-in's start does.
            EaSession.Instance.OfficeAccessor = new EaExcelAccessor();
            var excel = new OfficeHost.Excel.Application();
            OfficeHost.Excel.Workbook book = excel.Workbooks.Add(null);
            var sheet = book.ActiveSheet;

            var range = (IRange)factory.CreateRangeWrap(OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.Excel.Range>(sheet.get_Range("B2", "C3")));
            IRange cell = range.GetCell(1, 1);
            cell.SetValue2(42.5);
            cell.SetNumberFormat("0.00");
            var workbook = (IWorkbook)factory.CreateWorkbookWrap(OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.Excel.Workbook>(book));
            cell.Style = workbook.Styles.Add("Result");

            Assert.Equal("$C$3", cell.Address);
            Assert.Equal(42.5, sheet.get_Range("C3", null).get_Value2());
            Assert.Equal("0.00", cell.GetNumberFormat());
            Assert.Equal("Result", cell.Style.Name);
            Assert.Equal("Result", ((OfficeHost.Excel.Style)OfficeHost.HostObject.Unwrap(sheet.get_Range("C3", null).Style)).Name);
            Assert.Equal("Normal", range.GetCell(0, 0).Style.Name);
        }

        /// <summary>
        /// Connect hands the wrap of the presentation program to the presentation session before the
        /// session starts; under Mono the start stops where the analysis commands are created, and the
        /// error dialog that reports it needs WPF.
        /// </summary>
        [Fact]
        public void ConnectHandsThePresentationProgramsWrapToTheSession()
        {
            IConnect connect = CreateConnect();
            var powerPoint = new OfficeHost.PowerPoint.Application();
            OfficeHost.PowerPoint.Presentation presentation = powerPoint.Presentations.Add(null);
            var application = OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.PowerPoint.Application>(powerPoint);
            var cof = InterfaceFake<ICofPptApplication>.Of(new CofPptApplication { PptApplication = application });

            Exception error = Record.Exception(() => connect.ConnectPlugin(application, cof));

            if (Type.GetType("Mono.Runtime") != null)
            {
                Assert.Contains("PresentationFramework", Assert.IsType<FileNotFoundException>(error).Message);
            }
            var session = PaSession.Instance;
            Assert.Equal(presentation.Name, session.PptApplication.ActivePresentation.Name);
            session.PptApplication.ActivePresentation.Slides.Add(0);
            Assert.Equal(1, presentation.Slides.Count);
        }
    }
}
