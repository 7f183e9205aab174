/*
 * Answers whether index i of a given IMxGridMatrix is a virtual row or a virtual column.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{
    public interface ITableDesignUtilities {

        bool isVirtualRow(dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix imgm, int i);
        bool isVirtualColumn(dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix imgm, int i);

    }
}
