/*
 * Provides four pivot cell alignment values as fixed singletons built once in the static
 * constructor. Because the constructor is private, these are the only instances, so alignments can
 * be compared by reference. Each instance carries only its text, which ToString returns.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell {
    public class PivotCellAlignment : java.lang.Object {
        public static PivotCellAlignment START {
            get {
                return start;
            }
        }
        public static PivotCellAlignment MIDDLE {
            get {
                return middle;
            }
        }
        public static PivotCellAlignment END {
            get {
                return end;
            }
        }
        public static PivotCellAlignment UNDEFINED {
            get {
                return undefined;
            }
        }
        private string constant;
        static PivotCellAlignment() {
            start = new PivotCellAlignment("Start");
            middle = new PivotCellAlignment("Middle");
            end = new PivotCellAlignment("End");
            undefined = new PivotCellAlignment("Undefined");
        }
        /// <summary>
        /// These backing fields are filled by the static constructor, which runs before any
        /// property is first read, so the public properties never return null.
        /// </summary>
        internal static PivotCellAlignment start;
        internal static PivotCellAlignment middle;
        internal static PivotCellAlignment end;
        internal static PivotCellAlignment undefined;
        private PivotCellAlignment(string constant) {
            this.constant = constant;
        }
        public override string ToString() {
            return this.constant;
        }
    }
}
