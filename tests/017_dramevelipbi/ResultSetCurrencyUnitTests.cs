/*
 * Feeds ProviderRsCurrencyUnitContainer two fake IRfcTable objects built over InfoRows, an empty
 * one and one with two rows. The test expects the keyed entries to come back named ERROR, one as a
 * currency and one as a unit.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// Currencies and units of a result set, read from the backend's currency/unit info table.
    /// </summary>
    public class ResultSetCurrencyUnitTests
    {
        /// <summary>The rows of the info table; the cursor is set by row index.</summary>
        public class InfoRows
        {
            /// <summary>
            /// Each row is an object array with the integer key at index 0 and the text at index 1.
            /// </summary>
            private readonly object[][] rows;
            private int row;

            public InfoRows(params object[][] rows)
            {
                this.rows = rows;
            }

            public void firstRow() => this.row = 0;
            /// <summary>
            /// Advances first, then reports whether a row remains, so on an empty table nextRow
            /// gives false straight away.
            /// </summary>
            public bool nextRow() => ++this.row < this.rows.Length;
            public void setRow(int i) => this.row = i;
            public int size() => this.rows.Length;
            /// <summary>
            /// getInt ignores the column name and always reads index 0. getString returns index 1
            /// only for CURRENCY or UNIT, and null for any other name.
            /// </summary>
            public int getInt(string name) => (int)this.rows[this.row][0];
            public string getString(string name) => name == "CURRENCY" || name == "UNIT" ? (string)this.rows[this.row][1] : null;
        }

        [Fact]
        public void TheErrorEntriesOfCurrenciesAndUnitsAreNamedError()
        {
            var container = new ProviderRsCurrencyUnitContainer("*");
            // The first table is empty; the second holds both keyed rows, with EUR and KG as their
            // texts.
            container.add(InterfaceFake<IRfcTable>.Of(new InfoRows()),
                InterfaceFake<IRfcTable>.Of(new InfoRows(new object[] { 999999997, "EUR" }, new object[] { 1999999997, "KG" })));

            Assert.Equal("ERROR", container.get(999999997).getCurrencies()[0].getName());
            Assert.Equal("ERROR", container.get(1999999997).getUnits()[0].getName());
        }
    }
}
