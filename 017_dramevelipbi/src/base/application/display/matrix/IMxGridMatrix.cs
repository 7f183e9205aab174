/*
 * Declares the contract for a grid matrix built on IMxGridDimension, covering its lifecycle state,
 * error message, overall and fixed-area sizes, offsets of the variable rows and columns, cell, row
 * and column access, preferred column widths, and a range string. The nested MatrixState type is a
 * string-backed constant with three shared instances, which the matrix reports through
 * getMatrixState and initMatrix.
 */
namespace dramevel.ip.bi.@base.application.display.matrix {
    public interface IMxGridMatrix : IMxGridDimension {
        IMxGridMatrix.MatrixState getMatrixState();
        IMxMatrixErrorMsg getErrorMessage();
        void setErrorMessage(IMxMatrixErrorMsg errorMessage);
        IMxGridMatrix.MatrixState initMatrix();
        dramevel.ip.bi.@base.application.display.attributes.GenericClientType getMatrixClient();
        int getWidth();
        int getHeight();
        int getFixedRowsHeight();
        int getFixedColumnsWidth();
        int[] getVariableRowsOffsets();
        int[] getVariableColumnsOffsets();
        IMxGridCell getCell(int i1, int i2);
        object getPivotCell(int i1, int i2);
        IMxGridLine getRow(int index);
        IMxGridLine getColumn(int index);
        int[] getPreferredColumnWidths();
        void setPreferredColumnWidths(int[] widths);
        void setCell(int i1, int i2, string value);
        void setRange(string range);
        string getRange();
        bool hasFixedColumnExtend();
        bool hasFixedRowExtend();
        IMxGridMatrix getOrigin();
        public class MatrixState : dramevel.ip.bi.@base.constants.Constant {
            /// <summary>
            /// These three fields are assigned only by the static constructor and are read back
            /// through the uppercase properties below.
            /// </summary>
            internal static IMxGridMatrix.MatrixState uninitialized;
            internal static IMxGridMatrix.MatrixState initialized;
            internal static IMxGridMatrix.MatrixState running;
            public static IMxGridMatrix.MatrixState UNINITIALIZED {
                get {
                    return uninitialized;
                }
            }
            public static IMxGridMatrix.MatrixState INITIALIZED {
                get {
                    return initialized;
                }
            }
            public static IMxGridMatrix.MatrixState RUNNING {
                get {
                    return running;
                }
            }
            /// <summary>
            /// The name string is passed to the Constant base type; the constructor is protected
            /// internal, so new states can only come from this assembly or from subclasses.
            /// </summary>
            protected internal MatrixState(string constant) : base(constant) {
            }
            /// <summary>
            /// An explicit static constructor runs before any static member is first used, so
            /// UNINITIALIZED, INITIALIZED and RUNNING never return null.
            /// </summary>
            static MatrixState() {
                uninitialized = new IMxGridMatrix.MatrixState("Uninitialized");
                initialized = new IMxGridMatrix.MatrixState("Initialized");
                running = new IMxGridMatrix.MatrixState("Running");
            }
        }
    }
}
