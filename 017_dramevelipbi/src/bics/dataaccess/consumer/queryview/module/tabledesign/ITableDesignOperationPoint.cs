/*
 * A valued table-design operation addressed at a semantic point. Its range is described by an area
 * plus either a TdAxis or a TdGenericAxis.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{
#pragma warning disable 1987
    public interface ITableDesignOperationPoint /*<T>*/ : ITableDesignOperation, ITdValue {

        ITableDesignSemanticPoint getAddress();

        new object /*T*/ getValue();

        /// <summary>
        /// Tells whether the operation covers a range; the three getters below describe that range.
        /// </summary>
        bool hasRange();


        TdSeperatedArea getRangeArea();
        TdAxis getRangeAxis();
        TdGenericAxis getRangeGenericAxis();

    }
#pragma warning restore 1987
}
