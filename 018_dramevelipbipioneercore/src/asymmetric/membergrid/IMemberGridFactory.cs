/*
 * Internal factory for member grid parts. It creates an empty IMemberGrid, a data grid header for
 * one characteristic and presentation, and a data grid line from an array of row value strings.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.asymmetric.membergrid {
    internal interface IMemberGridFactory {

        IMemberGrid CreateMemberGrid();

        IDataGridHeader CreateDataGridHeader(IDataGrid dataGrid, IQvCharacteristic qvCharacteristic, Presentation presentation);

        IDataGridLine CreateDataGridLine(IDataGrid dataGrid, string[] rowValues);
    }    
}
