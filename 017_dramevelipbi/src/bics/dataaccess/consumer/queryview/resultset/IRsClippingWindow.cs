/*
 * Declares a rectangular window over a result set, given by start row and column and by row and
 * column counts, each with a getter and a setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    public interface IRsClippingWindow
    {
        /// <summary>
        /// -1, the one negative value named here; __Fields repeats it.
        /// </summary>
        public const int INFINITE = -1;
        int getStartColumn();
        void setStartColumn(int i);
        int getStartRow();
        void setStartRow(int i);
        int getColumnCount();
        void setColumnCount(int i);
        int getRowCount();
        void setRowCount(int i);

        public sealed class __Fields
        {
            public const int INFINITE = -1;
            private __Fields() { }
        }
    }
}
