/*
 * Builds a model application over a FakeWorkbook with one data provider reading a CSV file, then
 * drills characteristics onto the rows. Open starts the session, writes Sales into a temporary
 * folder, connects a file system info to the application's connectivity context, and runs a
 * variable context change command that instantiates the provider. Each step asserts success, so a
 * failed connect or instantiation fails the calling test at that point.
 */
using System.IO;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The active workbook with one data source over a CSV file of the core's file provider,
    /// connected, instantiated and refreshed as the core's insert command does it.
    /// </summary>
    public static class WorkbookWithCsvSource
    {
        /// <summary>Revenue by region and product, in the file provider's format.</summary>
        public const string Sales =
            "<<BEGIN OF METADATA>>\n" +
            "<<BEGIN OF ROLESUPPORT>>\n" +
            "CHARACTERISTIC;Region;Region;1;;KEY;STRING\n" +
            "CHARACTERISTIC;Product;Product;2;;KEY;STRING\n" +
            "KEYFIGURE;Revenue;Revenue;3;;VALUE;DOUBLE;SUM\n" +
            "<<END OF ROLESUPPORT>>\n" +
            "<<END OF METADATA>>\n" +
            "Region;Product;Revenue\n" +
            "North;Pens;10\n" +
            "South;Pens;20\n" +
            "North;Ink;5\n";

        public static ICrDataProvider Open(FakeWorkbook book, string dpKey, params string[] rows)
        {
            SpreadsheetSession.Start();
            // Each call rewrites sales.csv in the same folder, so every opened source sees the
            // same content.
            string folder = Path.Combine(Path.GetTempPath(), "BiExcelBaseTests");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "sales.csv"), Sales);

            var app = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            app.AssignConnectivityContext(true);
            var systemInfo = new CoFileCsvSystemInfo(folder);
            CrSession.Instance.GetConnectionManager().SetSystemRuntimeId(systemInfo);
            // The context id ties the connection to this application's connectivity context.
            systemInfo.ContextId = app.ConnectivityContext.ContextId;
            Assert.True(CrSession.Instance.ConnectionManager.Connect(new CoConnectionInfo(systemInfo), app));
            CrSession.Instance.ActiveApplication = app;

            var dataSourceInfo = new CoDataSourceInfo("sales.csv") { SystemInfo = systemInfo, Type = "Cube" };
            ICrDataProvider dp = app.DataProviderManager.CreateDataProvider(dpKey);
            dp.NumberFillInTemplate = 1;
            dp.SetDataSourceInfo(dataSourceInfo);
            dp.SyncRequested = true;
            var helper = new CrVarContextChangeCommandHelper(app);
            // The helper starts from the application's current providers; the new key and its redo
            // entry then mark dpKey as an added provider to instantiate from the source info, with
            // an empty navigation state.
            helper.FillFromApplication();
            helper.ListOfAddedDpKeys.Add(dpKey);
            helper.RedoDic.Add(dpKey, new CrDpUndoInfo
            {
                UsedInfoType = CrDpUndoInfo.InfoType.NavState | CrDpUndoInfo.InfoType.DataSourceInfo,
                DataSourceInfo = dataSourceInfo,
                NavStateXml = "",
                SyncRequested = true,
                InstantiationFailed = false
            });
            Assert.True(helper.Execute(CreWithVariablePrompt.No));

            var queryView = dp.CrQueryView.QueryView;
            // Each name is drilled down onto the rows axis in argument order; for example "Region"
            // puts Region on the rows, and with no names the query's axes stay as the
            // instantiation set them.
            foreach (string row in rows)
            {
                var characteristic = dp.CrQueryView.GetCreateResultSetCache().GetDimensionByKey(row);
                queryView.processCommand(queryView.getCommandFactory().axisCommands().drillDown(characteristic, Axis.ROWS));
            }
            return dp;
        }
    }
}
