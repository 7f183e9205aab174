using System.IO;
using System.Linq;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.objectservices.consumer;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.File.Csv;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.DimensionSynchronization;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The session of the analysis core as a host sets it up: it creates a model application,
    /// which hands the query engine its services from the core's application properties and opens
    /// a query over a CSV file through the core's file provider.
    /// </summary>
    public class ModelApplicationTests
    {
        /// <summary>
        /// The host's session: its user interface services are not needed for these jobs.
        /// </summary>
        internal sealed class HostSession : CrSession
        {
            public HostSession()
            {
                BicsApplicationProperties = dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties;
            }

            public override ISystemInfoGetter SystemInfoGetter => null;
            public override IDataSourceSelector DataSourceSelector => null;
            public override IShowClosingDialog ShowClosingDialog => null;
            public override IVariableProcessing VariablePromptService => null;
            public override dramevel.ip.bi.pioneer.core.Connections.Interfaces.ISacSystemSelectorService ForcedLogonSacSystemSelectorService => null;
            public override IMessageUi MessageUi { get; set; }
            public override bool ShowMessageUi { get; set; }
            public override CrApplicationSerializing GetNewApplicationSerializing(dramevel.ip.bi.pioneer.core.models.CrModelApplication app) => null;
            public override CrInteropSerializing GetNewInteropSerializing(bool compressBicsStateXml, bool includePrompts) => null;
            public override string GetApplicationType() => "Test";
        }

        static ModelApplicationTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// The host's workbook application: it holds no named ranges.
        /// </summary>
        internal class HostApplication : CrModelApplication
        {
            public override string[] GetRangeList(string startsWith) => new string[0];
        }

        /// <summary>
        /// An item of the workbook, such as a crosstab.
        /// </summary>
        private sealed class Item : CrModelItem
        {
            public Item(ICrModel parent, string key) : base(parent, key)
            {
            }
        }

        /// <summary>
        /// The session, its workbook application and a query over sales.csv opened through the
        /// file provider.
        /// </summary>
        private static ICrDataProvider OpenCsvQuery()
        {
            var session = new HostSession();
            CrSession.SetInstance(session);
            // As the host does once the session stands: the format helper takes the settings.
            session.FormatHelper.Init();
            string folder = Path.Combine(Path.GetTempPath(), "BiCoreTests");
            Directory.CreateDirectory(folder);
            // The file provider's format: a metadata block, then the header row and the records.
            File.WriteAllText(Path.Combine(folder, "sales.csv"),
                "<<BEGIN OF METADATA>>\n<<END OF METADATA>>\nRegion;Product;Revenue\nNorth;Pens;10\nSouth;Pens;20\nNorth;Ink;5\n");

            var application = new HostApplication();
            application.AssignConnectivityContext();
            Assert.Same(application, session.ActiveApplication);

            var systemInfo = new CoFileCsvSystemInfo(folder) { ContextId = application.RuntimeId };
            session.GetConnectionManager().Add(new CrFileCsvConnection(systemInfo));
            Assert.NotNull(application.ConnectivityContext.BicsApplication);

            ICrDataProvider dataProvider = application.DataProviderManager.CreateDataProvider("DS_1");
            dataProvider.SetDataSourceInfo(new CoDataSourceInfo("sales.csv") { Name = "sales.csv", Type = "Cube", SystemInfo = systemInfo });
            dataProvider.AssignQueryViewPrepare(false);
            return dataProvider;
        }

        [Fact]
        public void TheSessionsModelApplicationOpensAQueryOverACsvFileThroughTheFileProvider()
        {
            var dataProvider = OpenCsvQuery();

            Assert.False(dataProvider.InstantiationFailed);
            IQueryView queryView = dataProvider.CrQueryView.QueryView;
            Assert.NotNull(queryView);
            // The file's text columns are the query's characteristics.
            Assert.NotNull(queryView.getCharacteristic("Region"));
            Assert.NotNull(queryView.getCharacteristic("Product"));
        }

        /// <summary>
        /// The CSV system that the session connected lists its files as info providers under its
        /// info area, through the query engine's file services as the object services' system node
        /// reaches them.
        /// </summary>
        [Fact]
        public void TheConnectedCsvSystemListsItsFilesThroughTheEnginesFileServices()
        {
            var dataProvider = OpenCsvQuery();
            Assert.NotNull(dataProvider.CrQueryView.QueryView);
            var bicsApplication = CrSession.Instance.ActiveApplication.ConnectivityContext.BicsApplication;
            var description = (IOsProviderGatewayDescription)IOsProviderGateway.SERVICE_TYPE.createServiceDescription(bicsApplication);
            description.setSystemAlias(dataProvider.DataSourceInfo.SystemInfo.Alias);
            var fileServices = (IOsProviderGateway)description.createService(bicsApplication, bicsApplication);

            IOsProviderNodeSystem system = fileServices.createProviderSystemNode();
            var leafTypes = new OsNodeType[] { OsNodeTypeLeaf.INFOPROVIDER };
            Assert.Contains(OsNodeTypeLeaf.INFOPROVIDER, system.getSupportedTypes());
            IOsProviderNode area = ((IOsProviderNode)system).getProviderChildren(leafTypes).Single();
            Assert.Contains(area.getProviderChildren(leafTypes), file => Path.GetFileName(file.getTechnicalName()) == "sales.csv");
        }

        /// <summary>
        /// The consumer gateway that the core's object services helper opens lists the connected
        /// CSV system under its systems node.
        /// </summary>
        [Fact]
        public void TheObjectServicesListTheConnectedCsvSystemUnderTheSystemsNode()
        {
            var systemInfo = OpenCsvQuery().DataSourceInfo.SystemInfo;
            IOsConsumerGateway gateway = new CrObjectServicesHelper(systemInfo).Gateway;

            IOsConsumerNodeSystem system = gateway.getSystemNode(systemInfo.Alias);

            Assert.NotNull(system);
            Assert.Equal(systemInfo.Alias, system.getTechnicalName());
        }

        /// <summary>
        /// The selector of a dimension lists each of its members once, in the file's order, as many
        /// as its fetch limit allows, and checks and unchecks them one by one.
        /// </summary>
        [Fact]
        public void TheSelectorListsTheDimensionsMembersUpToItsLimitAndChecksThemOneByOne()
        {
            var region = OpenCsvQuery().CrQueryView.GetCharacteristic("Region");
            ICrSelectorCharacteristic selector = CrSelectorModelFactory.CreateSelectorCharacteristic(region);
            selector.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Key;

            var members = selector.GetMemberList();

            Assert.Equal(new[] { "North", "South" }, members.Select(m => m.Caption));
            selector.Check(members[1]);
            Assert.True(selector.IsChecked(members[1]));
            Assert.False(selector.IsChecked(members[0]));
            selector.Uncheck(members[1]);
            Assert.False(selector.IsChecked(members[1]));

            selector.ClearMembersCache();
            selector.FetchMemberLimit = 1;
            Assert.Single(selector.GetMemberList());
            Assert.True(selector.ExceedsFetchMemberLimit);
        }

        /// <summary>
        /// The crosstab of the query by region: the engine's pivot table marks the result row as a
        /// total and the regions' rows as none.
        /// </summary>
        [Fact]
        public void TheCrosstabMarksItsTotalRowAsATotal()
        {
            IQueryView queryView = OpenCsvQuery().CrQueryView.QueryView;
            queryView.processCommand(queryView.getCommandFactory().axisCommands().drillDown(queryView.getCharacteristic("Region"), Axis.ROWS));

            // As the crosstab's grid does: the pivot table's matrix, initialised before it is read.
            var matrix = queryView.createPivotTableManager().getVirtualMatrix();
            matrix.initMatrix();
            var rows = Enumerable.Range(0, matrix.getRowCount()).Select(matrix.getRow).OfType<IHeaderLine>()
                .Select(line => line.getHeaderState().getCharacteristicMember().getType() + ":" + line.getHeaderState().isTotals()).ToArray();

            Assert.Equal(new[] { "MEMBER:False", "MEMBER:False", "RESULT:True" }, rows);
        }

        /// <summary>
        /// A copy of the query that keeps its state but not its variables gets a variable container
        /// of its own.
        /// </summary>
        [Fact]
        public void ACopyWithoutTheVariablesGetsAVariableContainerOfItsOwn()
        {
            IQueryView queryView = OpenCsvQuery().CrQueryView.QueryView;

            IQueryView copy = queryView.createClone(true, false, null);

            IVariableContainerBase container = ((ISelectorServiceDescriptionGeneric)copy.getServiceDescription()).getVariableContainer();
            Assert.NotNull(container);
            Assert.NotSame(((ISelectorServiceDescriptionGeneric)queryView.getServiceDescription()).getVariableContainer(), container);
        }
    
        /// <summary>
        /// A container that is deleted, as when the application restarts, deletes its items and
        /// takes them out of the item manager.
        /// </summary>
        [Fact]
        public void ADeletedContainerDeletesItsItemsAndTakesThemOutOfTheItemManager()
        {
            CrSession.SetInstance(new HostSession());
            var application = new HostApplication();
            application.AssignConnectivityContext();
            CrItemManager items = application.ItemManager;
            var container = new CrItemContainer(items, CrItemContainer.DEFAULT);
            items.AddContainer(CrItemContainer.DEFAULT, container);
            items.AddItem(new Item(items, "Crosstab1"), CrItemContainer.DEFAULT);

            container.Delete();

            Assert.Null(items.GetItem("Crosstab1"));
        }
    
        /// <summary>
        /// Two queries of one HANA system, reached over HTTP, are one system: the dimension
        /// synchronization links their dimensions even where it links none across systems.
        /// </summary>
        [Fact]
        public void TheDimensionsOfTwoQueriesOfOneHanaSystemAreLinked()
        {
            var source = OpenCsvQuery();
            var target = CrSession.Instance.ActiveApplication.DataProviderManager.CreateDataProvider("DS_2");
            target.SetDataSourceInfo(new CoDataSourceInfo("sales.csv") { Name = "sales.csv", Type = "Cube", SystemInfo = source.DataSourceInfo.SystemInfo });
            target.AssignQueryViewPrepare(false);
            ((CoDataSourceInfo)source.DataSourceInfo).SystemInfo = new CoHttpSystemInfo("http://hana1:8000");
            ((CoDataSourceInfo)target.DataSourceInfo).SystemInfo = new CoHttpSystemInfo("http://hana1:8000");

            var match = new CrDimensionSyncHelper().GetMatchingCharacteristic(source.CrQueryView.GetCharacteristic("Region"), target);

            Assert.Same(target, match?.DataProvider);
        }
    }
}
