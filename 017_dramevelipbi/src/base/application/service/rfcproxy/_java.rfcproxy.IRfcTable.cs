/*
 * A table of IRfcStructure rows that is also a java.util.List and keeps a current-row cursor. The
 * cursor moves pair with getRow and getTableRow. Rows can be appended, inserted and removed singly
 * or by count. A row can be looked up by a field name together with a value given as a string, an
 * int or a long.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcStructure", "java.util.List" })]
    public interface IRfcTable : IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, java.util.List, java.util.Collection, java.lang.Iterable
    {
        void beforeFirstRow();

        bool nextRow();

        void appendRow();

        void lastRow();

        void appendRows(int i);

        // Takes two ints, like insertRows, where appendRows takes a single count.
        void removeRows(int i1, int i2);

        void firstRow();

        IRfcTableRow getTableRow();

        void setRow(int i);

        bool hasNext();

        void insertRow(int i);

        void removeRow(int i);

        IRfcTableRow getTableRowByFieldValue(string s1, string s2);

        int getRow();

        IRfcTableRow getTableRow(int i);

        IRfcTableRow getTableRowByFieldValue(string s, int i);

        IRfcTableRow getTableRowByFieldValue(string s, long l);

        IRfcStructure createNewStructureOfTableRowType();

        bool hasPrevious();

        bool previousRow();

        // Appends a row built from a given IRfcStructure, for example one returned by
        // createNewStructureOfTableRowType.
        void appendRow(IRfcStructure irs);

        void insertRows(int i1, int i2);
    }
}
