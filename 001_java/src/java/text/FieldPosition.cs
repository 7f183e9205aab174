namespace java.text
{
    /// <summary>
    /// The field a format call looks for and, after the call, where it stands in the text.
    /// </summary>
    public class FieldPosition : java.lang.Object
    {
        private readonly int field;
        private int beginIndex;
        private int endIndex;

        public FieldPosition(int field) { this.field = field; }

        public int getField() => field;

        public int getBeginIndex() => beginIndex;

        public int getEndIndex() => endIndex;

        public void setBeginIndex(int bi) => beginIndex = bi;

        public void setEndIndex(int ei) => endIndex = ei;

        public override bool Equals(object obj) => obj is FieldPosition p && p.field == field && p.beginIndex == beginIndex && p.endIndex == endIndex;

        public override int GetHashCode() => field << 24 | beginIndex << 16 | endIndex;
    }
}
