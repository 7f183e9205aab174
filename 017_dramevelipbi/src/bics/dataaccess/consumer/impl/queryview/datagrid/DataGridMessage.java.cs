/*
 * Declares what a message attached to a data grid exposes: its type and origin, the grid, line,
 * header or cell it concerns with their indices, whether it is assigned to content, and the
 * underlying IMessage.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid {
    using IMessage = dramevel.ip.bi.@base.application.message.IMessage;

    public interface IDataGridMessage {
        public enum MessageType {
            Grid,
            Line,
            Header,
            DataCell
        }

        public enum MessageOrigin {
            Grid,
            Member,
            DataCell
        }

        public const string planRSPLS_CR_class = "RSPLS_CR";
        /// <summary>
        /// Each class name is followed by a message number. The number is kept as a string, so
        /// leading zeros such as those in 095 are preserved.
        /// </summary>
        public const string planRSPLS_CR_class_no_value_entered = "095";
        public const string planBRAIN_class = "BRAIN";
        public const string planBRAIN_class_outside_context = "239";

        int getHeaderIndex();
        int getLineIndex();
        MessageOrigin getOrigin();

        IDataGrid getGrid();
        IDataGridLine getLine();
        IDataGridHeader getHeader();
        IDataGridCell getCell();

        bool isAssignedToContent();

        IMessage getBICSMessage();

        MessageType getType();
    }
}
