/*
 * Runs Nco3Proxy calls against destination Q1, whose repository is loaded from the Metadata XML
 * while no server answers on its host. xUnit creates a new instance for each test. The constructor
 * registers the Landscape configuration, loads the metadata, initialises the proxy with a
 * connection container for Q1 and installs Sessions as the global session provider. Dispose
 * unregisters the configuration again, because each test's constructor registers its own. Only the
 * first test executes a call; the table tests build T_ROWS rows locally and check lookup, the row
 * cursor, removal and iteration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;
using dramevel.ip.bi.@base.service.connection.impl;
using SAP.Middleware.Connector;
using Xunit;
using IRfcFunction = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction;
using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;

namespace Program.Tests.Dramevel020
{
    /// <summary>
    /// Remote function calls through the proxy, on a destination whose metadata is cached and
    /// whose server never answers.
    /// </summary>
    public class RfcProxyTests : IDisposable
    {
        // The functions the proxy asks the repository for when it starts, and one with parameters.
        private static readonly string Metadata = "<Repository>"
            + "<Structure name=\"ZROW\"><Field name=\"NAME\" type=\"CHAR\" nuc=\"10\" uc=\"20\"/><Field name=\"VALUE\" type=\"INT\" nuc=\"4\" uc=\"4\"/></Structure>"
            + "<Table name=\"ZROWS\" line=\"ZROW\"/>"
            + string.Concat(new[] { "BICS_CONS_GET_RSADMIN_PARAM", "BICS_CONS_SET_GET_SESSION_PROP", "BICS_PROV_GET_INITIAL_STATE", "BICS_PROV_GET_RESULT_SET",
                "BICS_PROV_SET_STATE", "BICS_PROV_MASS_OPEN", "BICS_PROV_GET_MEMBERS", "RSBOLAP_BICS_STATISTIC_INFO", "BICS_PROV_GET_CAPABILITIES",
                "RSAO_BICS_SESSION_INITIALIZE" }.Select(name => "<Function name=\"" + name + "\"/>"))
            + "<Function name=\"BICS_PROV_OPEN\">"
            + "<Parameter name=\"I_QUERY\" type=\"CHAR\" nuc=\"30\" uc=\"60\" direction=\"IMPORT\"/>"
            + "<Parameter name=\"E_HANDLE\" type=\"INT\" nuc=\"4\" uc=\"4\" direction=\"EXPORT\"/>"
            + "<Parameter name=\"T_ROWS\" type=\"TABLE\" nuc=\"8\" uc=\"8\" direction=\"TABLES\" of=\"ZROWS\"/>"
            + "</Function></Repository>";

        /// <summary>
        /// Supplies parameters for any destination name it is asked for, which is how
        /// GetDestination("Q1") resolves.
        /// </summary>
        private readonly Landscape landscape = new Landscape();
        /// <summary>
        /// Records every session id the proxy switches to; the first test reads the list.
        /// </summary>
        private readonly Sessions sessions = new Sessions();
        private readonly Nco3Proxy proxy = new Nco3Proxy();

        public RfcProxyTests()
        {
            // The configuration must be registered before GetDestination, which asks it for Q1's
            // parameters.
            RfcDestinationManager.RegisterDestinationConfiguration(this.landscape);
            RfcDestination destination = RfcDestinationManager.GetDestination("Q1");
            // The repository takes its functions and structures from the Metadata text, so
            // createFunction finds BICS_PROV_OPEN without a server to ask.
            destination.Repository.Load(new StringReader(Metadata));
            var description = new RfcProxyObjectDescription();
            description.setConnectionContainer(new GenericConnectionContainer(destination, new SystemDescription("Q1", null), null, "NCO"));
            // isApplicable has to accept the description before initialization is called with it.
            Assert.True(this.proxy.isApplicable(description));
            this.proxy.initialization(description);
            // The global session provider is replaced once the proxy is initialised; the first
            // test expects execute to switch to session Q1 through it.
            RfcProxyGlobals.Nco3SessionProvider = this.sessions;
        }

        public void Dispose()
        {
            RfcDestinationManager.UnregisterDestinationConfiguration(this.landscape);
        }

        [Fact]
        public void ACallIsSentInTheSystemsSessionAndFailsWithoutAServer()
        {
            Exception reported = null;
            // Captures the exception passed by the static RfcErrorOccurred event; the handler is
            // removed in finally so it does not outlive this test on the shared event.
            EventHandler<RfcErrorEventArgs> onError = (sender, e) => reported = e.Exception;
            Nco3Proxy.RfcErrorOccurred += onError;
            try
            {
                IRfcFunction function = this.proxy.createFunction("BICS_PROV_OPEN");
                function.getImportingParameters().set("I_QUERY", "ZQUERY");
                IRfcTable rows = function.getTablesParameters().getTable("T_ROWS");
                rows.appendRow();
                rows.set("NAME", "A");

                // execute reports the failure as returned text rather than by throwing.
                string error = function.execute();

                Assert.StartsWith("RFC_ERROR_SYSTEM_FAILURE: ", error);
                Assert.Contains("not reached", error);
                // Exactly one session switch, to Q1, happened during the call.
                Assert.Equal(new[] { "Q1" }, this.sessions.Switched);
                Assert.IsType<RfcCommunicationException>(reported);
                // A function the repository does not know gives null, not an exception.
                Assert.Null(this.proxy.createFunction("Z_UNKNOWN"));
            }
            finally
            {
                Nco3Proxy.RfcErrorOccurred -= onError;
            }
        }

        [Fact]
        public void TableRowsAreFoundByValueAndTheCursorStaysInTheTable()
        {
            IRfcTable rows = this.proxy.createFunction("BICS_PROV_OPEN").getTablesParameters().getTable("T_ROWS");
            // appendRows(3) adds three empty rows; setRow moves the cursor to each row before set
            // writes into it.
            rows.appendRows(3);
            foreach (var (row, name) in new[] { (0, "A"), (1, "B"), (2, "C") })
            {
                rows.setRow(row);
                rows.set("NAME", name);
                rows.set("VALUE", row * 10);
            }

            // NAME B is row 1 with VALUE 10, VALUE 20 is row 2 with NAME C, and a value no row
            // holds gives null.
            Assert.Equal(10, rows.getTableRowByFieldValue("NAME", "B").getInt("VALUE"));
            Assert.Equal("C", rows.getTableRowByFieldValue("VALUE", 20).getString("NAME"));
            Assert.Null(rows.getTableRowByFieldValue("NAME", "D"));
            // The cursor is still on row 2 after the loop; removing that last row leaves the
            // cursor on row 1.
            rows.removeRow(2);
            Assert.Equal(1, rows.getRow());
            // The new empty row goes in at the front and the cursor lands on it, so NAME reads as
            // an empty string rather than A.
            rows.insertRow(0);
            Assert.Equal(3, rows.size());
            Assert.Equal("", rows.getString("NAME"));
            // With three rows the valid indexes are 0 to 2, so 3 throws.
            Assert.Throws<java.lang.IndexOutOfBoundsException>(() => rows.setRow(3));
        }

        /// <summary>
        /// Builds a fresh T_ROWS table with one row per name, in the given order, with NAME set on
        /// each row.
        /// </summary>
        private IRfcTable RowsNamed(params string[] names)
        {
            IRfcTable rows = this.proxy.createFunction("BICS_PROV_OPEN").getTablesParameters().getTable("T_ROWS");
            rows.appendRows(names.Length);
            for (int row = 0; row < names.Length; row++)
            {
                rows.setRow(row);
                rows.set("NAME", names[row]);
            }
            return rows;
        }

        [Fact]
        public void ARemovedRowLeavesTheTableAndTheRowAfterItMovesUp()
        {
            IRfcTable rows = RowsNamed("A", "B", "C");
            // Row handles taken before the removal let the test see what happens to each of them.
            IRfcTableRow b = rows.getTableRow(1), c = rows.getTableRow(2);

            rows.removeRow(1);

            // The removed row's handle turns invalid and is no longer contained; C's handle stays
            // usable and moves from index 2 to index 1.
            Assert.False(b.isValid());
            Assert.False(rows.contains(b));
            Assert.Equal(1, rows.indexOf(c));
            Assert.Equal("C", c.getString("NAME"));
        }

        [Fact]
        public void RemovingEveryRowThroughTheIteratorEmptiesTheTable()
        {
            IRfcTable rows = RowsNamed("A", "B", "C");
            java.util.Iterator it = rows.iterator();
            // The cap of 10 steps ends the loop even if hasNext never turns false, so the size
            // assert fails instead of the test hanging.
            for (int step = 0; it.hasNext() && step < 10; step++)
            {
                it.next();
                it.remove();
            }

            Assert.Equal(0, rows.size());
        }

        private class Landscape : IDestinationConfiguration
        {
            /// <summary>
            /// Never raised; ChangeEventsSupported reports false.
            /// </summary>
            public event RfcDestinationManager.ConfigurationChangeHandler ConfigurationChanged;

            /// <summary>
            /// Every name gets the same parameters: the name itself as NAME and SYSID, and
            /// localhost as the application server host.
            /// </summary>
            public RfcConfigParameters GetParameters(string destinationName)
                => new RfcConfigParameters { { RfcConfigParameters.Name, destinationName }, { "SYSID", destinationName }, { "ASHOST", "localhost" } };

            public bool ChangeEventsSupported() => false;
        }

        private class Sessions : INco3SessionProvider
        {
            public readonly List<string> Switched = new List<string>();

            /// <summary>
            /// Records the id and returns a MemoryStream, which holds no resources, as the
            /// IDisposable the interface asks for.
            /// </summary>
            public IDisposable SwitchSession(string sessionId)
            {
                this.Switched.Add(sessionId);
                return new MemoryStream();
            }

            /// <summary>
            /// Nothing to release: these sessions exist only as recorded ids.
            /// </summary>
            public void DestroySession(string sessionId)
            {
            }
        }
    }
}
