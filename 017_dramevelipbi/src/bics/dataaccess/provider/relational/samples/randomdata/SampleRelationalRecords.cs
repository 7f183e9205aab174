/*
 * Produces a predictable stream of sample relational records for testing. Every value is derived
 * from the current record position and from a date taken at construction, never from the requested
 * field, apart from its value type. A caller moves forward with nextRecord and then reads values
 * for the record it has just reached.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using Date = java.util.Date;
using StringBuilder = java.lang.StringBuilder;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata {
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords"})]
    public class SampleRelationalRecords : Object, IRecords {
        
        private int position;
        private int maxPosition;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Date date;
        
        internal SampleRelationalRecords(int maxPosition) {
            this.position = 0;
            this.maxPosition = 1999;
            this.date = new Date();
            this.maxPosition = maxPosition;
        }

        // Moving on is allowed while position is below maxPosition. A maxPosition of zero or less
        // yields no records.
        public virtual bool hasNextRecord() {
            if (this.position < this.maxPosition) {
                return true;
            }
            return false;
        }
        
        // Advances before any values are read, so the first record seen has position 1 and, with
        // maxPosition 3, positions 1, 2 and 3 are produced.
        public virtual bool nextRecord() {
            if (this.hasNextRecord()) {
                ++this.position;
                return true;
            }
            return false;
        }
        
        public virtual bool isNullValue(IField field) {
            return false;
        }
        
        public virtual double getDouble(IField field) {
            return (double)this.position;
        }
        
        public virtual int getInt(IField field) {
            // Cycles 0 to 49, so position 57 gives 7.
            return this.position % 50;
        }
        
        // Adds position % 733 days to the construction date. DATE_TIME fields also add position %
        // 24 hours, so position 30 gives 30 days and 6 hours later.
        public virtual Date getDate(IField field) {
            if (field.getValueType() == ValueType.DATE_TIME) {
                long dayTime = this.date.getTime() + 86400000L * (this.position % 733);
                return new Date(dayTime + (long)((this.position % 24) * 3600000));
            }
            return new Date(this.date.getTime() + 86400000L * (this.position % 733));
        }
        
        // Hours in milliseconds, cycling 0 to 23 hours, matching the hour offset used for
        // DATE_TIME dates.
        public virtual long getTimeSpan(IField field) {
            return (long)((this.position % 24) * 3600000);
        }
        
        // Position 20 gives "UPPER3" for upper-case fields, "lower0" for lower-case fields and
        // "Mixed20" for any other type.
        public virtual string getString(IField field) {
            if (field.getValueType() == ValueType.UPPER_CASE_STRING) {
                StringBuilder stringBuilder = new StringBuilder("UPPER");
                return stringBuilder.append(this.position % 17).ToString();
            }
            if (field.getValueType() == ValueType.LOWER_CASE_STRING) {
                StringBuilder stringBuilder2 = new StringBuilder("lower");
                return stringBuilder2.append(this.position % 5).ToString();
            }
            StringBuilder stringBuilder3 = new StringBuilder("Mixed");
            return stringBuilder3.append(this.position % 23).ToString();
        }
    }
}
