/*
 * Declares a record of named fields that can also serialize server call state. Each value kind has
 * a getter and a set overload keyed by field name, and most have a second pair keyed by an
 * IRfcFieldAccessor. The kinds are string, int, bool, byte, byte array, char array, double, date,
 * time span, nested structure and table. The IRfcStructure and IRfcTable values let one structure
 * hold further records, and getRfcProxy links the record to an IRfcProxy. The MODE constants
 * appear twice, on the interface and in the nested __Fields class, which is hidden from Java.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.rfcproxy {
    [Implements(new string[] {"dramevel.ip.bi.base.application.service.validator.IServerCallStateSerializer"})]
    public interface IRfcStructure : dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer {
        // The three modes are distinct bits (1, 2 and 4), so they can be combined with OR:
        // MODE_DEFAULT | MODE_ADD_METADATA gives 5, and each flag can still be tested on its own
        // with AND.
        public const long MODE_DEFAULT = 1L;
        public const long MODE_OMIT_STATISTIC_INFO = 2L;
        public const long MODE_ADD_METADATA = 4L;
        bool hasField(string s);
        void set(string s1, string s2);
        void set(string s, int i);
        IRfcTable getTable(string s);
        string getString(string s);
        IRfcStructure getStructure(string s);
        void set(string s, bool b);
        int getInt(string s);
        bool getBoolean(string s);
        void set(string s, java.util.Date d);
        byte[] getBytes(string s);
        // createFieldAccessor turns a field name into an IRfcFieldAccessor, and the accessor
        // overloads further down take that object in place of the name string.
        IRfcFieldAccessor createFieldAccessor(string s);
        int getInt(IRfcFieldAccessor irfa);
        void set(string s, IRfcTable irt);
        void set(string s, IRfcStructure irs);
        java.util.Date getCalendarDay(string s);
        long getTimeSpan(string s);
        IRfcProxy getRfcProxy();
        string getFieldDescription(string s);
        string getFieldDescription(IRfcFieldAccessor irfa);
        RfcFieldDataType getFieldType(string s);
        RfcFieldDataType getFieldType(IRfcFieldAccessor irfa);
        bool getBoolean(IRfcFieldAccessor irfa);
        void set(IRfcFieldAccessor irfa, bool b);
        string getString(IRfcFieldAccessor irfa);
        void set(IRfcFieldAccessor irfa, string s);
        void set(IRfcFieldAccessor irfa, int i);
        byte getByte(string s);
        byte getByte(IRfcFieldAccessor irfa);
        void set(string s, byte b);
        void set(IRfcFieldAccessor irfa, byte b);
        byte[] getBytes(IRfcFieldAccessor irfa);
        void set(string s, byte[] barr);
        void set(IRfcFieldAccessor irfa, byte[] barr);
        char[] getChars(string s);
        char[] getChars(IRfcFieldAccessor irfa);
        void set(string s, char[] charr);
        void set(IRfcFieldAccessor irfa, char[] charr);
        double getDouble(string s);
        double getDouble(IRfcFieldAccessor irfa);
        void set(string s, double d);
        void set(IRfcFieldAccessor irfa, double d);
        java.util.Date getCalendarDay(IRfcFieldAccessor irfa);
        void set(IRfcFieldAccessor irfa, java.util.Date d);
        long getTimeSpan(IRfcFieldAccessor irfa);
        // Time spans are long values written through setTimeSpan, because no set overload in this
        // interface takes a long.
        void setTimeSpan(string s, long l);
        void setTimeSpan(IRfcFieldAccessor irfa, long l);
        IRfcStructure getStructure(IRfcFieldAccessor irfa);
        void set(IRfcFieldAccessor irfa, IRfcStructure irs);
        IRfcTable getTable(IRfcFieldAccessor irfa);
        void set(IRfcFieldAccessor irfa, IRfcTable irt);
        void setCorrespondingFields(IRfcStructure irs);
        string[] getFields();
        string getDDicName();
        IRfcStructure createNewInstance();
        // Hidden from Java, __Fields repeats the MODE values with the same numbers, so a change to
        // one set must be made in the other or the two views of the constants disagree.
        [HideFromJava]
        public sealed class __Fields {
            public const long MODE_DEFAULT = 1L;
            public const long MODE_OMIT_STATISTIC_INFO = 2L;
            public const long MODE_ADD_METADATA = 4L;
            private __Fields() {
            }
        }
    }
}
