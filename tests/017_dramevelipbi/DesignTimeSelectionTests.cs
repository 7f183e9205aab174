using System.Collections.Generic;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A range of a query definition's selection and the selection row that it keeps for the backend.
    /// </summary>
    public class DesignTimeSelectionTests
    {
        /// <summary>The backend's selection row: the fields that are set on it.</summary>
        public class Row
        {
            private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

            public void set(object name, object value) => this.fields[name.ToString()] = value;
            public string getString(object name) => this.fields.TryGetValue(name.ToString(), out object value) ? value?.ToString() : null;
        }

        /// <summary>The connection to the backend, which makes the row.</summary>
        public class Proxy
        {
            public IRfcStructure createStructure(string name) => InterfaceFake<IRfcStructure>.Of(new Row());
        }

        [Fact]
        public void ANegatedOperatorIsWrittenIntoTheRangesRow()
        {
            var range = new ProviderDtRange(null, InterfaceFake<IRfcProxy>.Of(new Proxy()));

            range.setOperator(Selection.RangeOperator.NOT_EQUAL);
            Assert.Equal("NE", range.getState().getString("OPERATOR"));
            range.setOperator(Selection.RangeOperator.NOT_BETWEEN);
            Assert.Equal("NB", range.getState().getString("OPERATOR"));
            range.setOperator(Selection.RangeOperator.NOT_CONTAINS_PATTERN);
            Assert.Equal("NP", range.getState().getString("OPERATOR"));
        }
    }
}
