/*
 * Checks how the workbook application raises its BeforeFirstPromptsDisplay event while
 * AssignDpsCompletely runs. The event reaches a handler added to the program's API, and the
 * session names that call as its running callback. It also reaches a macro the workbook
 * registered, which runs through EaSession's spreadsheet application. Each test starts the
 * spreadsheet session, builds an application over a fake workbook and assigns an empty list of
 * sources. The macro tests put in an IXlApplication faked from a plain object with a Run method,
 * and restore the shared session's previous values in finally blocks so later tests find them
 * unchanged.
 */
using System.Collections.Generic;
using dramevel.ip.bi.analysis.api.main;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.api;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The macros that a workbook registers for the analysis' events, run by the spreadsheet
    /// program as it runs a macro of the workbook.
    /// </summary>
    public class CallbackMacroTests
    {
        static CallbackMacroTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// The spreadsheet program as far as it runs macros; each macro answers true. Arguments
        /// left out are optional, as the program's are.
        /// </summary>
        public class MacroRunner
        {
            /// <summary>
            /// Each macro name that Run received, in call order, so a test can check which macros
            /// ran and how many times.
            /// </summary>
            public List<string> Macros { get; } = new List<string>();

            /// <summary>
            /// The optional parameters let the call bind however many macro arguments the caller
            /// passes. The cast to string requires the macro to arrive as its name.
            /// </summary>
            public object Run(object macro, object arg1 = null, object arg2 = null, object arg3 = null, object arg4 = null, object arg5 = null)
            {
                Macros.Add((string)macro);
                return true;
            }
        }

        /// <summary>A script's handler of the program's API; it keeps the callback that the session names while it runs.</summary>
        public class PromptsHandler : IBeforeFirstPromptsDisplayEventHandler
        {
            /// <summary>
            /// Captured inside the event, because the session clears its callback name once the
            /// assignment returns.
            /// </summary>
            public string CallbackRunning { get; private set; }

            public void BeforeFirstPromptsDisplay(string[] dataSourceNames, ref bool forcePrompts)
            {
                CallbackRunning = CrSession.Instance.NetApiCallbackRunning;
                forcePrompts = false;
            }
        }

        [Fact]
        public void AHandlerOfTheProgramsApiRunsBeforeTheFirstPromptsAsTheSessionsCallback()
        {
            SpreadsheetSession.Start();
            // No message is left for the callback's end to show.
            dramevel.ip.bi.pioneer.common.main.CoSession.Instance.Messenger.ClearQueue();
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook().AsWorkbook() };
            app.AssignConnectivityContext(true);
            var api = new EaApiApplication();
            var handler = new PromptsHandler();
            // The handler is removed in finally, so a failing assignment does not leave it
            // registered for later tests.
            api.AddHandler(handler);
            try
            {
                // No data sources at all, yet the assertions expect the event to be raised during
                // the assignment.
                app.AssignDpsCompletely(new List<string>(), CreWithVariablePrompt.No, false, out CrePromptShown _);
            }
            finally
            {
                api.RemoveHandler(handler);
            }

            // The handler saw its own event as the running callback, and the null check shows the
            // session reset that name after the callback ended.
            Assert.Equal("BeforeFirstPromptsDisplay", handler.CallbackRunning);
            Assert.Null(CrSession.Instance.NetApiCallbackRunning);
        }

        [Fact]
        public void TheMacroRegisteredBeforeTheFirstPromptsRunsOnceWhenTheSourcesAreAssigned()
        {
            SpreadsheetSession.Start();
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook().AsWorkbook() };
            app.AssignConnectivityContext(true);
            // The workbook registers PromptsMacro for the event. The assertion below expects the
            // call to carry the workbook's name, as 'Book1.xlsx'!PromptsMacro.
            app.RegisterCallback("BeforeFirstPromptsDisplay", "PromptsMacro");
            var excel = new MacroRunner();
            IXlApplication previous = EaSession.Instance.XlApplication;
            // EaSession is shared by all tests, so its spreadsheet application is swapped only for
            // this assignment and put back in finally.
            EaSession.Instance.XlApplication = InterfaceFake<IXlApplication>.Of(excel);
            try
            {
                app.AssignDpsCompletely(new List<string>(), CreWithVariablePrompt.No, false, out CrePromptShown _);
            }
            finally
            {
                EaSession.Instance.XlApplication = previous;
            }

            // Exactly one entry: the registered macro ran once for the whole assignment.
            Assert.Equal(new[] { "'Book1.xlsx'!PromptsMacro" }, excel.Macros);
        }

        /// <summary>A macro that reads a prompt's value of a data source as the first prompts are due.</summary>
        public class VariableMacro
        {
            public object Value { get; private set; }

            public object Run(object macro, object arg1 = null, object arg2 = null, object arg3 = null, object arg4 = null, object arg5 = null)
            {
                // Reads the Value of VAR_1 of data source DS_9 while the macro runs; no source of
                // that name was assigned to the workbook.
                Value = new EaUdfGetBWVariableInfo("DS_9", "VAR_1", "Value").GetValue();
                return true;
            }
        }

        [Fact]
        public void AVariableOfASourceTheWorkbookDoesNotHoldGivesValueErrorBeforeTheFirstPrompts()
        {
            SpreadsheetSession.Start();
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook().AsWorkbook() };
            app.AssignConnectivityContext(true);
            app.RegisterCallback("BeforeFirstPromptsDisplay", "PromptsMacro");
            var excel = new VariableMacro();
            IXlApplication previous = EaSession.Instance.XlApplication;
            CrModelApplication previousApp = CrSession.Instance.ActiveApplication;
            EaSession.Instance.XlApplication = InterfaceFake<IXlApplication>.Of(excel);
            // The test's application also becomes the session's active one during the assignment,
            // and both swapped values are restored in finally.
            CrSession.Instance.ActiveApplication = app;
            try
            {
                app.AssignDpsCompletely(new List<string>(), CreWithVariablePrompt.No, false, out CrePromptShown _);
            }
            finally
            {
                EaSession.Instance.XlApplication = previous;
                CrSession.Instance.ActiveApplication = previousApp;
            }

            // The lookup returns an error value instead of throwing. IsType requires exactly
            // EaExcelErrValue, and its code must equal EaXlOprErrValueEnum.ErrValue.
            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, Assert.IsType<EaExcelErrValue>(excel.Value).Value());
        }
    }
}
