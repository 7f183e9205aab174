using BiExcelBase.formulas;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The command macro SAPExecuteCommand, as the spreadsheet functions run it between the
    /// session's callback start and end.
    /// </summary>
    public class ExecuteCommandTests
    {
        static ExecuteCommandTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void HidingTheRibbonWithoutAWorkbookReportsThatNoWorkbookIsActive()
        {
            SpreadsheetSession.Start();
            // The spreadsheet functions set up the error texts of the macros.
            new EaExcelFunctions();
            CrModelApplication previous = CrSession.Instance.ActiveApplication;
            CrSession.Instance.ActiveApplication = null;
            // Messages that earlier cases left would pop up at the callback's end, in a window of
            // the presentation framework; the macro runs without that popup, as the API runs it.
            CrSession.Instance.DisplayMessengerDialog = false;
            bool result;
            CrExceptionHelper.ApiErrorNumber error;
            try
            {
                result = SapExecuteCommand.Execute("SAPExecuteCommand", "Hide", "Ribbon", "All");
                error = CrSession.Instance.ExceptionHelperCr.LastError;
            }
            finally
            {
                EaSession.Instance.CallbackEnd("SAPExecuteCommand");
                CrSession.Instance.ExceptionHelperCr.ResetLastError();
                CrSession.Instance.ActiveApplication = previous;
                CrSession.Instance.DisplayMessengerDialog = true;
            }

            Assert.False(result);
            Assert.Equal(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp, error);
        }
    }
}
