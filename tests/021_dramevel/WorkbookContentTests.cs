using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The workbook's analysis content, as the session writes it into the workbook before saving
    /// and as a workbook application reads it back after opening.
    /// </summary>
    public class WorkbookContentTests
    {
        static WorkbookContentTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// A source named by its service raises the version that the workbook is written with to the
        /// highest that the spreadsheet writes; the spreadsheet reads it back without a version warning.
        /// </summary>
        [Fact]
        public void TheAnalysisContentIsSavedInTheWorkbookAndReadBackOnOpen()
        {
            var book = new FakeWorkbook();
            ICrDataProvider dp = WorkbookWithCsvSource.Open(book, "DS_1", "Region");
            var saved = (EaModelWbApplication)dp.ModelApplication;
            saved.RefreshOnOpen.BoolValue = true;
            saved.AnalyzerWbId = "WB-4711";
            dp.DataSourceInfo.ServiceName = "Z_SALES";

            Assert.True(EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false));
            CoSession.Instance.Messenger.ClearQueue();

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);

            Assert.True(opened.RefreshOnOpen.BoolValue);
            Assert.Equal("WB-4711", opened.AnalyzerWbId);
            Assert.Equal(24, opened.LoadDocumentVersion);
            Assert.DoesNotContain(CoSession.Instance.Messenger.GetMessageQueue(), m => m.NotificationId == CoeMessageCode.DOCUMENTVERSIONMISMATCHWARNING);
            ICrDataProvider source = opened.DataProviderManager.GetDataProvider("DS_1");
            Assert.NotNull(source);
            Assert.Equal("sales.csv", source.DataSourceInfo.Id);
        }

        /// <summary>The spreadsheet's application of Core, as far as the save reads it.</summary>
        public class CofExcelApplication
        {
            public int CofWorkbookWrites;

            public DrameVel.Cof.Interfaces.Excel.ICofWorkbook ActiveWorkbook =>
                InterfaceFake<DrameVel.Cof.Interfaces.Excel.ICofWorkbook>.Of(this);

            public void SerializeCofWorkbookAndWriteItToWorkbook() => CofWorkbookWrites++;
        }

        /// <summary>
        /// The platform's save command holds off the program's before-save event for the whole save
        /// and writes the analysis content itself before the workbook goes up.
        /// </summary>
        [Fact]
        public void BeforeSaveWritesTheAnalysisContentWhileTheSaveCommandHoldsOffTheEvent()
        {
            SpreadsheetSession.Start();
            var book = new FakeWorkbook();
            var saved = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            saved.AssignConnectivityContext(true);
            saved.AnalyzerWbId = "WB-7";
            saved.IgnoreBeforeSave = true;
            var cof = new CofExcelApplication();
            var host = CrCofGlobals.CofApplication;
            CrCofGlobals.CofApplication = InterfaceFake<DrameVel.Cof.Interfaces.Excel.ICofExcelApplication>.Of(cof);
            try
            {
                saved.BeforeWorkbookSave();
            }
            finally
            {
                CrCofGlobals.CofApplication = host;
            }

            Assert.Equal(1, cof.CofWorkbookWrites);
            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);
            Assert.Equal("WB-7", opened.AnalyzerWbId);
        }

        /// <summary>
        /// A reopened workbook takes its styles from the standard style set; the controls of the
        /// exception levels show the fill and the font colors of the levels' styles there.
        /// </summary>
        [Fact]
        public void AReopenedWorkbookGivesTheColorsOfItsExceptionStyles()
        {
            var book = new FakeWorkbook();
            var saved = (EaModelWbApplication)WorkbookWithCsvSource.Open(book, "DS_1", "Region").ModelApplication;
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false);

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);

            Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), opened.GetStyleColor(QvException.AlertLevel.BAD_1, CreExceptionFormatType.Background)?.ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), opened.GetStyleColor(QvException.AlertLevel.BAD_1, CreExceptionFormatType.Value)?.ToArgb());
        }

        [Fact]
        public void ContentSavedUnderTheOlderKeyIsReadAndMovedToTheCurrentKeyOnTheNextChange()
        {
            SpreadsheetSession.Start();
            var book = new FakeWorkbook();
            var saved = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            saved.AssignConnectivityContext(true);
            saved.AnalyzerWbId = "WB-1";
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false);
            FakeCustomProperties properties = book.HiddenSheet.Properties;
            object content = properties.GetItem("serializedData2").Value;
            properties.Remove("serializedData2");
            properties.Add("serializedData", content);

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);
            Assert.Equal("WB-1", opened.AnalyzerWbId);

            opened.AnalyzerWbId = "WB-2";
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(opened, false, false, false);
            Assert.False(properties.Contains("serializedData"));
            var reopened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            reopened.AdjustAfterOpen(WorkingModes.Local);
            Assert.Equal("WB-2", reopened.AnalyzerWbId);
        }

        /// <summary>
        /// Three equal styles of one parent become one in the workbook's trace content; the cell of
        /// the first one keeps a style that the content still holds.
        /// </summary>
        [Fact]
        public void TheTraceContentOfAWorkbookPointsEachCellAtAStyleItHolds()
        {
            const string style = "<NumberFormat ss:Format=\"0.00\"/><Alignment ss:Horizontal=\"Right\"/></Style>";
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file,
                "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Styles>"
                + "<Style ss:ID=\"Default\" ss:Name=\"Normal\"/><Style ss:ID=\"s20\" ss:Name=\"Base\"/>"
                + "<Style ss:ID=\"s21\" ss:Parent=\"s20\">" + style + "<Style ss:ID=\"s22\" ss:Parent=\"s20\">" + style + "<Style ss:ID=\"s23\" ss:Parent=\"s20\">" + style
                + "</Styles><Worksheet ss:Name=\"Sheet1\"><Table><Row><Cell ss:StyleID=\"s21\"><Data ss:Type=\"Number\">1</Data></Cell></Row></Table></Worksheet></Workbook>");
            try
            {
                System.Xml.XmlDocument content = EaWorkbookSerializer.GetWorkbookXml(file);

                var ss = new System.Xml.XmlNamespaceManager(content.NameTable);
                ss.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
                string cellStyle = content.SelectSingleNode("//ss:Cell/@ss:StyleID", ss).Value;
                Assert.NotNull(content.SelectSingleNode("//ss:Style[@ss:ID='" + cellStyle + "']", ss));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
