/*
 * A valued table-design operation addressed at a semantic line; setExtent returns this type.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{
#pragma warning disable 1987
    public interface ITableDesignOperationLine /*<T>*/ : ITableDesignOperation, ITdValue {

        ITableDesignSemanticLine getAddress();
        /// <summary>
        /// Has the same signature as ITdValue.getValue, so a single public method implements both.
        /// </summary>
        new object /*T*/ getValue();

    }
#pragma warning restore 1987
}
