/*
 * Supplies a style property; ITableDesignSemanticPoint inherits this getter, and ITableDesignCell
 * declares one with the same signature.
 */
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignPropertyProviderStyle {

        ITableDesignProperty /*<ITdCellStyle, ? extends ITableDesignOperationPoint<ITdCellStyle>>*/ getStyleProperties();
    }
}
