/*
 * Common base of semantic points and lines, giving the axis, presence flag, address type and
 * context of an address.
 */
using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignSemanticAddress {

        TdAxis getAxis();

        bool isPresent();

        TdAddressType getAddressType();

        /// <summary>
        /// ITableDesignSemanticPoint redeclares this getter with ITableDesignContextPoint as its
        /// return type.
        /// </summary>
        ITableDesignContext getContext();
    }
}
