/*
 * Pairs a modifiable semantic line with the IMxGridLine that getBaseLine returns.
 */
using dramevel.ip.bi.@base.application.display.matrix;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignLine : ITableDesignSemanticLineModifiable {

        IMxGridLine getBaseLine();
    }
}
