/*
 * An ordered, iterable group of table-design operations that can be read by index, searched,
 * iterated backwards and reordered.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignOperationSubList : java.lang.Iterable /*<ITableDesignOperation>*/ {

        int size();

        ITableDesignOperation @get(int i);

        /// <summary>
        /// Returns a bool reporting the outcome; the indices mean the same as in get and indexOf.
        /// </summary>
        bool move(int i1, int i2);

        int indexOf(ITableDesignOperation itdo);

        java.util.Iterator /*<ITableDesignOperation>*/ reverseIterator();
    }
}
