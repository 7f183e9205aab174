using System.IO;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.File.Csv;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.ui;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Office;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The controls' session as a host sets it up, the office application the host hands the
    /// plug-in, and a workbook's data provider over a query of a CSV file through the file provider.
    /// </summary>
    internal static class ControlsSession
    {
        /// <summary>
        /// The host's session: closing and serializing are the host's, not needed by the controls.
        /// </summary>
        private sealed class HostSession : CnSession
        {
            public HostSession()
            {
                BicsApplicationProperties = dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties;
            }

            public override IShowClosingDialog ShowClosingDialog => null;
            public override bool ShowMessageUi { get; set; }
            public override CrApplicationSerializing GetNewApplicationSerializing(CrModelApplication app) => null;
            public override CrInteropSerializing GetNewInteropSerializing(bool compressBicsStateXml, bool includePrompts) => null;
            public override string GetApplicationType() => "Test";
        }

        /// <summary>
        /// The office application as the host hands it in: version and themes.
        /// </summary>
        public sealed class OfficeHost
        {
            public OfficeVersionEnum OfficeVersion => OfficeVersionEnum.Office2013;
            public OfficeThemeEnum OfficeTheme => default(OfficeThemeEnum);
            public WindowsThemeEnum WindowsTheme => default(WindowsThemeEnum);
        }

        /// <summary>
        /// A workbook's model application.
        /// </summary>
        private sealed class Workbook : CnModelApplication
        {
            public override string[] GetRangeList(string startsWith) => new string[0];
        }

        static ControlsSession()
        {
            new LoggingInitialization().SetupLogging("BiControlsTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// A fresh session and a workbook whose data provider holds a new query of a CSV file
        /// (dimensions Region with five members, Product with three and Currency with one; the
        /// measure Revenue).
        /// </summary>
        public static CrQueryView OpenQuery()
        {
            var session = new HostSession();
            CrSession.SetInstance(session);
            // As the host does once the session stands: the format helper takes the settings.
            session.FormatHelper.Init();
            CrCofGlobals.CofApplication = InterfaceFake<ICofApplication>.Of(new OfficeHost());

            string folder = Path.Combine(Path.GetTempPath(), "BiControlsTests");
            Directory.CreateDirectory(folder);
            // The file provider's format: a metadata block, then the header row and the records.
            File.WriteAllText(Path.Combine(folder, "sales.csv"),
                "<<BEGIN OF METADATA>>\n<<END OF METADATA>>\nRegion;Product;Currency;Revenue\n" +
                "North;Pens;EUR;10\nSouth;Pens;EUR;20\nEast;Ink;EUR;5\nWest;Ink;EUR;7\nCentre;Paper;EUR;3\nNorth;Paper;EUR;4\n");

            var workbook = new Workbook();
            workbook.AssignConnectivityContext();
            var systemInfo = new CoFileCsvSystemInfo(folder) { ContextId = workbook.RuntimeId };
            session.GetConnectionManager().Add(new CrFileCsvConnection(systemInfo));

            ICrDataProvider dataProvider = workbook.DataProviderManager.CreateDataProvider("DS_1");
            dataProvider.SetDataSourceInfo(new CoDataSourceInfo("sales.csv") { Name = "sales.csv", Type = "Cube", SystemInfo = systemInfo });
            dataProvider.AssignQueryViewPrepare(false);
            return dataProvider.CrQueryView;
        }
    }
}
