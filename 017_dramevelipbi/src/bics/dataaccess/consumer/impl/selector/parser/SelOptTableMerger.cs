/*
 * Copies the lines of each ISelOptTable in a list, in list order and then each table's own line
 * order, into one new SelOptTable, so an empty list yields an empty table.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
    public class SelOptTableMerger : Object
    {
        public static ISelOptTable merge(List selOptTables)
        {
            SelOptTable mergeTable = new SelOptTable();

            Iterator selOptTableIterator = selOptTables.iterator();
            while (selOptTableIterator.hasNext())
            {
                // The cast throws InvalidCastException if a list element is not an ISelOptTable.
                ISelOptTable selOptTable = (ISelOptTable)selOptTableIterator.next();

                Iterator iterator = selOptTable.iterator();
                while (iterator.hasNext())
                {
                    ISelOptLine selOptLine = (ISelOptLine)iterator.next();

                    // No duplicate check is made here, so a line found in two tables is offered to
                    // add twice.
                    mergeTable.add(selOptLine);
                }
            }

            return mergeTable;
        }
    }
}
