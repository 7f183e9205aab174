using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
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

        [Fact]
        public void TheAnalysisContentIsSavedInTheWorkbookAndReadBackOnOpen()
        {
            var book = new FakeWorkbook();
            var saved = (EaModelWbApplication)WorkbookWithCsvSource.Open(book, "DS_1", "Region").ModelApplication;
            saved.RefreshOnOpen.BoolValue = true;
            saved.AnalyzerWbId = "WB-4711";

            Assert.True(EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false));

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);

            Assert.True(opened.RefreshOnOpen.BoolValue);
            Assert.Equal("WB-4711", opened.AnalyzerWbId);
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
        /// A rule of the table design raises the version that a workbook is written with to 6; the
        /// spreadsheet reads every version that it writes without a warning. A crosstab's grid
        /// starts a Win32 timer, so the workbook's content is given that version here.
        /// </summary>
        [Fact]
        public void AWorkbookWrittenWithATableDesignRuleReopensWithoutAVersionWarning()
        {
            var book = new FakeWorkbook();
            var saved = (EaModelWbApplication)WorkbookWithCsvSource.Open(book, "DS_1", "Region").ModelApplication;
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false);
            FakeCustomProperties properties = book.HiddenSheet.Properties;
            string content = (string)properties.GetItem("serializedData2").Value;
            properties.Remove("serializedData2");
            properties.Add("serializedData2", content.Replace("<Version>1</Version>", "<Version>6</Version>"));
            CoSession.Instance.Messenger.ClearQueue();

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);

            Assert.Equal(6, opened.LoadDocumentVersion);
            Assert.DoesNotContain(CoSession.Instance.Messenger.GetMessageQueue(), m => m.NotificationId == CoeMessageCode.DOCUMENTVERSIONMISMATCHWARNING);
        }

        /// <summary>
        /// A reopened workbook takes its styles from its style set; the controls of the exception
        /// levels show the fill and the font colors of the levels' styles.
        /// </summary>
        [Fact]
        public void AReopenedWorkbookGivesTheColorsOfItsExceptionStyles()
        {
            var book = new FakeWorkbook();
            var saved = (EaModelWbApplication)WorkbookWithCsvSource.Open(book, "DS_1", "Region").ModelApplication;
            EaSession.Instance.SerializeApplicationAndWriteToWorkbook(saved, false, false, false);

            var opened = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            opened.AdjustAfterOpen(WorkingModes.Local);
            EaStyle bad = opened.GetStylesRuntime().GetStyleSet().GetStyle("SAPExceptionLevel7");
            // The spreadsheet's colors are numbers in blue, green, red order.
            bad.Interior = new EaInterior { Color = 0x0000FF };
            bad.Font = new EaFont { Color = 0xFF0000 };

            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), opened.GetStyleColor(QvException.AlertLevel.BAD_1, CreExceptionFormatType.Background)?.ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), opened.GetStyleColor(QvException.AlertLevel.BAD_1, CreExceptionFormatType.Value)?.ToArgb());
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
    }
}
