/*
 * Each test opens its own query view over a file connection whose path is the temp folder, with
 * the SAMPLE_DATA property set, so the view comes up with the sample's characteristics. The tests
 * add characteristics to the rows axis and check event behavior, process the command that edits an
 * exception, and count structures on an axis while it announces the change. The last test uses a
 * data grid with no query view to check how added headers extend existing lines and how two header
 * flags relate.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.web.metadata.v070;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A query view over the relational sample source: its axes and the commands that edit its
    /// exceptions; and the data grid's headers and lines.
    /// </summary>
    public class QueryViewCoreTests
    {
        /// <summary>
        /// Order matters: the landscape, locale and session anchor must be set on the description
        /// before createApplication, and the query view service is created from that application.
        /// </summary>
        private static IQueryView OpenSampleQueryView()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription appDescription = ApplicationFactory.createApplicationServiceDescription();
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)appDescription).getSessionAnchor());
            var system = new java.util.Properties();
            system.put("CONNECTION_TYPE", "FILE");
            system.put("PATH", System.IO.Path.GetTempPath());
            // The "FILES" alias registered here is the one that setSystemAlias selects below.
            landscape.setSystem("FILES", system);
            appDescription.setConnectorLandscape(landscape);
            appDescription.setLocale(java.util.Locale.ENGLISH);
            IApplicationBase application = ApplicationFactory.createApplication(appDescription);
            var description = (IQvServiceDescription)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((ISessionBoundObject)application);
            description.setSystemAlias("FILES");
            // SAMPLE_DATA marks the connection for the relational sample source.
            description.getPropertiesExt().put("SAMPLE_DATA", "X");
            return (IQueryView)application.createService(description, application);
        }

        [Fact]
        public void EditingAnExceptionSetsTheCharacteristicContextsThatItsCommandCarries()
        {
            IQueryView queryView = OpenSampleQueryView();
            IQvException exception = queryView.createException();
            queryView.addException(exception);
            var commands = queryView.getCommandFactory().conditionExceptionCommands();
            // The same exception is edited twice, first with 2 contexts and then with 1; a size of
            // 1 on the second pass shows the command replaces the contexts instead of adding to
            // them.
            foreach (int count in new[] { 2, 1 })
            {
                var contexts = new IQvCharacteristicContext[count];
                for (int i = 0; i < count; i++)
                {
                    // Context i is built for the query view's characteristic i.
                    contexts[i] = exception.createCharacteristicContext((IQvCharacteristic)queryView.getCharacteristics().get(i));
                    contexts[i].setOperator(QvException.CharacteristicContextOperator.RESULT);
                }
                ICommandParameterList command = commands.setException("Alert", true, false, QvException.AxisToApplyAlertLevels.ROWS, null,
                    contexts, QvException.CharacteristicContextOperator.RESULT, null, false);
                // The command names its exception so that processCommand applies the edit to this
                // one.
                command.set(SharedMetadataParameter.EXCEPTION.getName(), exception.getName());
                ((ICommandProcessor)commands).processCommand(command);
                Assert.Equal(count, exception.getCharacteristicContext().size());
            }
        }

        [Fact]
        public void SwappingTwoCharacteristicsOfOneAxisKeepsBothAxesRaisingEvents()
        {
            IQueryView queryView = OpenSampleQueryView();
            queryView.getRowsAxis().getCharacteristics().add(queryView.getCharacteristics().get(0));
            queryView.getRowsAxis().getCharacteristics().add(queryView.getCharacteristics().get(1));

            // Both characteristics are on the rows axis, yet the columns axis must also end up
            // raising events.
            queryView.swapCharacteristics((IQvCharacteristic)queryView.getRowsAxis().getCharacteristics().get(0), (IQvCharacteristic)queryView.getRowsAxis().getCharacteristics().get(1));

            Assert.True(((ModifiableList)queryView.getRowsAxis().getCharacteristics()).getRaiseEvents());
            Assert.True(((ModifiableList)queryView.getColumnsAxis().getCharacteristics()).getRaiseEvents());
        }

        private sealed class StructureCounter : java.lang.Object, IEventListener
        {
            public IQvAxis Axis;
            /// <summary>
            /// -1 means not yet counted; only the first event is recorded, so later events leave
            /// the value alone.
            /// </summary>
            public int Counted = -1;

            public void onEvent(IEvent ie)
            {
                if (Counted == -1)
                {
                    // Counted inside the event, so the value shows what the axis reports at the
                    // moment it announces.
                    Counted = Axis.countStructures();
                }
            }
        }

        // The sample's key figure structure is its eighth characteristic, in the columns. The
        // axis hears of the change from its characteristics list.
        [Fact]
        public void AStructureMovedOntoAnAxisIsCountedWhenTheAxisAnnouncesTheChange()
        {
            IQueryView queryView = OpenSampleQueryView();
            IQvAxis rows = queryView.getRowsAxis();
            // The rows axis starts with no structure.
            Assert.Equal(0, rows.countStructures());
            var counter = new StructureCounter { Axis = rows };
            ((IEventSource)rows).registerEventListener(EventTypes.STATE_CHANGED, counter);

            // Trace: rows go from 0 structures to 1, and the listener must already see 1 when the
            // change is announced.
            rows.getCharacteristics().add(queryView.getCharacteristics().get(7));

            Assert.Equal(1, counter.Counted);
        }

        [Fact]
        public void HeadersAddedAtTheEndGiveEveryLineACellAndReadingIgnoreEmptyKeepsFillUnassigned()
        {
            // A grid with no source, so headers and lines are built by hand.
            var grid = new DataGrid(null);
            var a = new DataGridHeader(grid, "A");
            var b = new DataGridHeader(grid, "B");
            var c = new DataGridHeader(grid, "C");
            // One header and one line with a single cell "1" at first.
            grid.createHeaders(new java.util.ArrayList(ListOf(a)));
            var line = new DataGridLine(grid, new[] { "1" });
            grid.addLine(line);

            // Adding B and C reports true and grows the existing line from 1 to 3 cells.
            Assert.True(grid.updateHeaders(new java.util.ArrayList(ListOf(a, b, c))));
            Assert.Equal(3, line.getCells().size());

            // Setting fill-unassigned-empty leaves ignore-empty false.
            a.setFillUnassignedEmpty(true);
            Assert.False(a.isIgnoreEmpty());
            Assert.True(a.isFillUnassignedEmpty());
        }

        /// <summary>
        /// Arrays.asList is fixed-size; callers copy it into an ArrayList before passing it on.
        /// </summary>
        private static java.util.Collection ListOf(params object[] items) => java.util.Arrays.asList(items);
    }
}
