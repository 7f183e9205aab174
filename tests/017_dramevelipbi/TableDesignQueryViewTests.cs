/*
 * Drives table design formulas over the sample query view. Characteristic 7 holds the key figures
 * DOUBLE, INTEGER and PERCENT as grid columns 0 to 2, and the result row is grid row 1 under
 * header row 0. The table design manager is reached through the query view's module manager, and
 * the tests fetch its matrix before they read points, addresses or the engine. Formulas are
 * created through its formula manager at a semantic point, with text in which |<n>| marks variable
 * n of the given list. CellText reads a cell back from the matrix's text form. CallerParserFactory
 * fills placeholders by plain string replacement, and Counter counts events.
 */
using System.Linq;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// Table design formulas on a query view over the relational sample source (key figures
    /// Double, Integer and Percent in columns, one result row): the table design manager that the
    /// query view's module manager creates, a formula made by its formula manager, the variable
    /// results that the engine reads from the result cells, and the grid that the table design
    /// matrix writes for the formula cell, without a parser factory and with the caller's.
    /// </summary>
    public class TableDesignQueryViewTests
    {
        private static IApplicationBase CreateApplication()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)description).getSessionAnchor());
            var system = new java.util.Properties();
            system.put("CONNECTION_TYPE", "FILE");
            system.put("PATH", System.IO.Path.GetTempPath());
            landscape.setSystem("FILES", system);
            description.setConnectorLandscape(landscape);
            description.setLocale(java.util.Locale.ENGLISH);
            return ApplicationFactory.createApplication(description);
        }

        private static IQueryView OpenSampleQueryView(IApplicationBase application)
        {
            var description = (IQvServiceDescription)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((ISessionBoundObject)application);
            description.setSystemAlias("FILES");
            description.getPropertiesExt().put("SAMPLE_DATA", "X");
            return (IQueryView)application.createService(description, application);
        }

        /// <summary>
        /// Casts the module manager to reach the table design manager of this query view.
        /// </summary>
        private static ITableDesignManager TableDesignOf(IQueryView queryView) => ((IModuleManager)queryView.getModuleManager()).getTableDesignManager();

        /// <summary>
        /// Looks up a key figure member by name on characteristic 7.
        /// </summary>
        private static IQvCharacteristicMember KeyFigure(IQueryView queryView, string name) =>
            (IQvCharacteristicMember)((IInfoObjectMemberAccessor)queryView.getCharacteristics().get(7)).getMember(name);

        // Integer's result cell (column 1, row 1) doubled in Percent's result cell (column 2).
        private static ITableDesignManager DoubleTheIntegerInThePercentCell()
        {
            // A fresh application and query view per call, so the returned manager carries only
            // this one formula.
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            ITableDesignManager tdm = TableDesignOf(queryView);
            ITableDesignMatrix matrix = tdm.getMatrix();
            // The INTEGER data cell becomes a formula variable, the |<0>| of the text below
            // because it is first in the list.
            ITableDesignFormulaVariable integer = matrix.getDataCell(KeyFigure(queryView, "INTEGER")).toFormulaVariable();
            // Point (2, 1) is column 2, row 1: PERCENT's result cell.
            var location = (ITableDesignSemanticPoint)matrix.getPoint(2, 1);
            // The position of each variable in the list gives its placeholder index.
            tdm.getFormulaManager().createNonExpandingFormula(location, "|<0>|*2", java.util.Arrays.asList(new object[] { integer }));
            return tdm;
        }

        /// <summary>
        /// Reads the formula held in the formula properties of point (x, y). The cast assumes one
        /// is there.
        /// </summary>
        private static ITableDesignFormula FormulaAt(ITableDesignMatrix matrix, int x, int y) => (ITableDesignFormula)matrix.getPoint(x, y).getFormulaProperties().getValue();

        private static string CellText(ITableDesignMatrix matrix, int x, int y)
        {
            // The matrix's ToString gives a text grid with one line per row, cells separated by |,
            // and the row number in the first field.
            string grid = matrix.ToString();
            string[] rows = grid.Replace("\r", "").Split('\n');
            foreach (string row in rows)
            {
                string[] cells = row.Split('|');
                // A line matches when its first field is the row number y and it has a field for
                // column x. Column x is field x + 1 because field 0 holds the row number. For (2,
                // 1), the line starting with 1 must split into at least four fields, and field 3
                // is returned trimmed.
                if (cells.Length > x + 1 && cells[0].Trim() == y.ToString())
                {
                    return cells[x + 1].Trim();
                }
            }
            // With no matching line the result is null, so the assertions fail instead of reading
            // a wrong cell.
            return null;
        }

        /// <summary>
        /// The caller's parser factory: its variable parser puts the values in place of the
        /// placeholders, and its formula parser answers with the formula it was given.
        /// </summary>
        private sealed class CallerParserFactory : java.lang.Object, ITdParserFactory
        {
            /// <summary>
            /// Result and formula are the same text, there is no error log, and the parse counts as
            /// valid exactly when the text is not null.
            /// </summary>
            private sealed class Parsed : java.lang.Object, ITdParser
            {
                private readonly string result;
                public Parsed(string result) { this.result = result; }
                public string getResult() => result;
                public string getErrorLog() => null;
                public string getFormula() => result;
                public bool isValid() => result != null;
            }

            /// <summary>
            /// Only prefixes =, so the parsed result reads as the formula it was given.
            /// </summary>
            public ITdParser getFormulaParser(string formula) => new Parsed("=" + formula);

            /// <summary>
            /// Replaces |&lt;i&gt;| with value i for each value in order; values must be strings.
            /// For |&lt;0&gt;|*2 with values [2,450] the result is 2,450*2. Any |&lt; left over,
            /// from a placeholder with no value, makes the result null and so invalid.
            /// </summary>
            public ITdParser getVariableParser(string formula, java.util.List values)
            {
                for (int i = 0; i < values.size(); i++)
                {
                    formula = formula.Replace("|<" + i + ">|", (string)values.get(i));
                }
                return new Parsed(formula.Contains("|<") ? null : formula);
            }
        }

        [Fact]
        public void AFormulaOnAResultCellReadsItsVariableFromTheCellItNames()
        {
            ITableDesignMatrix matrix = DoubleTheIntegerInThePercentCell().getMatrix();
            ITableDesignFormula formula = FormulaAt(matrix, 2, 1);
            // Its single variable result must point at [1, 1], Integer's result cell, and carry
            // that cell's value as text.
            Assert.True(formula.isResolvable());
            var result = (ITableDesignFormulaVariableResult)formula.getVariableResults().get(0);
            Assert.Equal("[[1, 1]]", result.getPointLocations().ToString());
            Assert.Equal(new object[] { "2,450" }, result.getValuesAsString().toArray());
        }

        [Fact]
        public void WithoutAParserFactoryTheFormulaCellShowsWhereItsVariablesAre()
        {
            ITableDesignMatrix matrix = DoubleTheIntegerInThePercentCell().getMatrix();
            // Integer's own cell shows its value. The formula cell, with no parser factory set,
            // shows the point lists of its variables instead of a result.
            Assert.Equal("2,450", CellText(matrix, 1, 1));
            Assert.Equal("[[[1, 1]]]", CellText(matrix, 2, 1));
        }

        [Fact]
        public void WithTheCallersParserFactoryTheFormulaCellShowsTheParsedResult()
        {
            ITableDesignManager tdm = DoubleTheIntegerInThePercentCell();
            ((TableDesignFormulaManager)tdm.getFormulaManager()).setParserFactory(new CallerParserFactory());
            ITableDesignMatrix matrix = tdm.getMatrix();
            Assert.Equal("=2,450*2", FormulaAt(matrix, 2, 1).getResultAsString());
            Assert.Equal("=2,450*2", CellText(matrix, 2, 1));
            // DOUBLE's result cell in column 0 keeps its own value.
            Assert.Equal("0.00", CellText(matrix, 0, 1));
        }

        [Fact]
        public void AFormulaOnAResultCellTakesNoRangeVariable()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            ITableDesignManager tdm = TableDesignOf(queryView);
            // A range variable over the key figure characteristic, given an empty member array.
            ITableDesignFormulaVariable range = tdm.getFormulaManager().createRangeVariable((IQvCharacteristic)queryView.getCharacteristics().get(7), new IQvCharacteristicMember[0]);
            var location = (ITableDesignSemanticPoint)tdm.getMatrix().getPoint(2, 1);
            // A non-expanding formula rejects the range variable with
            // UnsupportedOperationException.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => tdm.getFormulaManager().createNonExpandingFormula(location, "SUM(|<0>|)", java.util.Arrays.asList(new object[] { range })));
            // The target cell still shows its own value, so the rejected call left no formula
            // behind.
            Assert.Equal("0.000", CellText(tdm.getMatrix(), 2, 1));
        }

        [Fact]
        public void ARangeVariableInParenthesesIsExpandedIntoOnePlaceholderPerValue()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            // Cast to the concrete manager for getEngine and for setParserFactory on its formula
            // manager.
            var tdm = (TableDesignManager)TableDesignOf(queryView);
            tdm.getFormulaManager().setParserFactory(new CallerParserFactory());
            var range = (TableDesignFormulaVariable)tdm.getFormulaManager().createRangeVariable((IQvCharacteristic)queryView.getCharacteristics().get(7), new IQvCharacteristicMember[0]);
            var variables = new java.util.ArrayList();
            variables.add(range.getVariable());
            // Both descriptions are built directly from the range variable's inner variable, with
            // no location. Only their texts differ.
            var sum = new TdFormulaDescription(null, "SUM(|<0>|)", new TdVariableState(variables));
            var product = new TdFormulaDescription(null, "|<0>|*2", new TdVariableState(variables));
            // The matrix is fetched before the engine is handed to emptyCache, and each
            // description's cache is emptied before its formula computer is used.
            tdm.getMatrix();
            sum.emptyCache(tdm.getEngine());
            product.emptyCache(tdm.getEngine());
            var values = java.util.Arrays.asList(new object[] { "1", "2", "3" });

            // The result SUM(1,2,3) can only come out of the caller's substitution if the
            // parenthesised |<0>| reached it as three placeholders, one per value. In |<0>|*2 the
            // placeholder stays single, so only the first value is used: 1*2.
            Assert.Equal("=SUM(1,2,3)", sum.getFormulaComputer().refreshFormulaResultUnscaled(values));
            Assert.Equal("=1*2", product.getFormulaComputer().refreshFormulaResultUnscaled(values));
        }

        [Fact]
        public void TheTextAroundAnExpandedRangeVariableIsKept()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            var tdm = (TableDesignManager)TableDesignOf(queryView);
            tdm.getFormulaManager().setParserFactory(new CallerParserFactory());
            var range = (TableDesignFormulaVariable)tdm.getFormulaManager().createRangeVariable((IQvCharacteristic)queryView.getCharacteristics().get(7), new IQvCharacteristicMember[0]);
            var variables = new java.util.ArrayList();
            variables.add(range.getVariable());
            var rounded = new TdFormulaDescription(null, "ROUND(SUM(|<0>|),1)", new TdVariableState(variables));
            tdm.getMatrix();
            rounded.emptyCache(tdm.getEngine());

            // Expansion touches only the parenthesised placeholder inside SUM and keeps ROUND, the
            // comma and 1 around it. Two values give SUM(1,2), and an empty list leaves SUM().
            Assert.Equal("=ROUND(SUM(1,2),1)", rounded.getFormulaComputer().refreshFormulaResultUnscaled(java.util.Arrays.asList(new object[] { "1", "2" })));
            Assert.Equal("=ROUND(SUM(),1)", rounded.getFormulaComputer().refreshFormulaResultUnscaled(java.util.Arrays.asList(new object[0])));
        }

        [Fact]
        public void APointPastTheLastColumnAndRowLiesOutsideTheGrid()
        {
            var tdm = (TableDesignManager)TableDesignOf(OpenSampleQueryView(CreateApplication()));
            tdm.getMatrix();
            var addresses = tdm.getAddressManager();
            // Points are zero-based. (columns - 1, rows - 1) is the last cell, and (columns, rows)
            // lies one past both edges.
            int columns = addresses.getColumnCount(), rows = addresses.getRowCount();

            Assert.NotNull(addresses.getPoint(new TdPoint(columns - 1, rows - 1)));
            Assert.Null(addresses.getPoint(new TdPoint(columns, rows)));
        }

        [Fact]
        public void APointPastOneEdgeOfTheGridLiesOutsideIt()
        {
            var tdm = (TableDesignManager)TableDesignOf(OpenSampleQueryView(CreateApplication()));
            var matrix = (TableDesignMatrix)tdm.getMatrix();
            var addresses = tdm.getAddressManager();
            int columns = addresses.getColumnCount(), rows = addresses.getRowCount();

            Assert.NotNull(matrix.getPoint(columns - 1, rows - 1));
            // Each lookup steps past one edge only: column equal to columns on row 0, or row equal
            // to rows on column 0. Lookups with and without presentation, and hasInstance, must
            // all find nothing there.
            Assert.Null(matrix.getPoint(columns, 0));
            Assert.Null(matrix.getPointWithPresentation(0, rows));
            Assert.Null(addresses.getPoint(columns, 0, false));
            Assert.False(TableDesignSemanticPointModifiable.hasInstance(tdm, 0, rows));
        }

        private sealed class Counter : java.lang.Object, IEventListener
        {
            public int Count;

            /// <summary>
            /// Counts every event delivered to it, whatever its type.
            /// </summary>
            public void onEvent(IEvent ie) => Count++;
        }

        [Fact]
        public void AFormulaMadeAfterTheDesignIsClearedIsAnnounced()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            var tdm = (TableDesignManager)TableDesignOf(queryView);
            // An empty state string clears the design before the listener is registered, so only
            // events after the clear are counted.
            tdm.setStateXml("");
            var changes = new Counter();
            tdm.registerEventListener(TableDesignEventTypes.FORMULA_CHANGE, changes);
            ITableDesignMatrix matrix = tdm.getMatrix();
            ITableDesignFormulaVariable integer = matrix.getDataCell(KeyFigure(queryView, "INTEGER")).toFormulaVariable();
            tdm.getFormulaManager().createNonExpandingFormula((ITableDesignSemanticPoint)matrix.getPoint(2, 1), "|<0>|*2", java.util.Arrays.asList(new object[] { integer }));

            // One formula created, exactly one FORMULA_CHANGE event received.
            Assert.Equal(1, changes.Count);
        }

        // The result row lies below the header row, so Integer's result cell is point (1, 1).
        [Fact]
        public void AResultCellFindsItsPointInTheGrid()
        {
            var tdm = (TableDesignManager)TableDesignOf(OpenSampleQueryView(CreateApplication()));
            tdm.getMatrix();
            // Result set data coordinates (1, 0) must map to grid point (1, 1); the data row index
            // is one lower than the grid row.
            var point = (TableDesignSemanticPointModifiable)tdm.getQueryView().getTdResultSet().getDataCell(1, 0).getSemanticPoint();

            Assert.Equal(1, point.getX());
            Assert.Equal(1, point.getY());
        }

        // The header cell of Double, (0, 0), addressed on the grid of the table design matrix.
        [Fact]
        public void APointOnAGridIsBuiltWithPresentationOnlyWhenAskedFor()
        {
            var tdm = (TableDesignManager)TableDesignOf(OpenSampleQueryView(CreateApplication()));
            var grid = (dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix)tdm.getMatrix();
            var addresses = tdm.getAddressManager();

            // Without the flag the address names the member and the structure. With true, the
            // presentation TEXT is appended to the structure part.
            Assert.Equal("[DOUBLE, KEY_FIGURE_STRUCTURE]", ((TableDesignSemanticPointModifiable)addresses.getPoint(0, 0, grid)).getAddress().ToString());
            Assert.Equal("[DOUBLE, KEY_FIGURE_STRUCTURE/TEXT]", ((TableDesignSemanticPointModifiable)addresses.getPoint(0, 0, grid, true)).getAddress().ToString());
        }

        // Two header lines added to the design, then handed again to a collection of operations.
        [Fact]
        public void AddingSeveralOperationsSkipsOnlyThoseAlreadyThere()
        {
            ITableDesignAddressManager addresses = TableDesignOf(OpenSampleQueryView(CreateApplication())).getAddressManager();
            // addHeaderLine returns the operation for the line it added, one for the rows and one
            // for the columns.
            ITableDesignOperation rows = addresses.addHeaderLine(TdAxis.ROWS), columns = addresses.addHeaderLine(TdAxis.COLUMNS);

            var operations = new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollectionSilent();
            operations.add(rows);
            // rows is already in the collection and columns is not, so addAll reports a change and
            // the size ends at 2.
            Assert.True(operations.addAll(java.util.Arrays.asList(new object[] { rows, columns })));
            Assert.Equal(2, operations.size());

            var repeated = new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.TdOperationCollectionSilent();
            // Duplicates within one call are skipped too: columns handed twice leaves one entry,
            // and addAll still returns true because the first copy was new.
            Assert.True(repeated.addAll(java.util.Arrays.asList(new object[] { columns, columns })));
            Assert.Equal(1, repeated.size());
        }

        // Lowercase String on the rows: its first member, lower1, crossed with the key figure Integer.
        [Fact]
        public void ATupleCombinationOfNaturalMembersAloneNamesThoseMembers()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            queryView.getRowsAxis().getCharacteristics().add(queryView.getCharacteristics().get(4));
            var tdm = (TableDesignManager)TableDesignOf(queryView);
            tdm.getMatrix();
            // lower1 is the first element of the first row tuple, read from the query view's
            // result set after the matrix is built.
            var lower1 = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)queryView.getResultSet().getRowsAxis().getTuple(0).getElement(0)).getCharacteristicMember();
            var members = java.util.Arrays.asList(new object[] { lower1, KeyFigure(queryView, "INTEGER") });

            foreach (var type in new[] { TableDesignSemanticTupleType.TUPLE_COMBINATION_EXACT, TableDesignSemanticTupleType.TUPLE_COMBINATION, TableDesignSemanticTupleType.TUPLE_COMBINATION_CONSECUTIVE })
            {
                // Each of the three combination types must give an address naming the same two
                // members.
                string address = tdm.getAddressManager().createTupleCombination(type, members).getAddress().ToString();
                // Brackets are trimmed, the text is split on comma-space, and the names are sorted
                // ordinally, so their order in the address does not matter. INTEGER sorts before
                // lower1 because capitals come first in ordinal order.
                Assert.Equal(new[] { "INTEGER", "lower1" }, address.Trim('[', ']').Split(new[] { ", " }, System.StringSplitOptions.None).OrderBy(name => name, System.StringComparer.Ordinal));
            }
        }
    }
}
