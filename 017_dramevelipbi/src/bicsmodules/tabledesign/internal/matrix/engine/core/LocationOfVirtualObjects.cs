/*
 * Pairs an array of tuple objects on a table-design axis with an array of virtual line numbers.
 * The first constructor stores an add-line operation and leaves the lines unset until
 * setVirtualLinesArray gets them from a TdVirtualLineSet through that operation. The second
 * constructor takes the line array directly and stores no operation. getLine and getObject index
 * into the line array and the tuple array, and size counts tuples, not lines.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using java;
using java.lang;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core {
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
    public class LocationOfVirtualObjects : java.lang.Object {
        [Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
        private ITdOperationAddLine addLineOperation;
        /// <summary>
        /// This field is not final. After the first constructor it stays null until
        /// setVirtualLinesArray assigns it, once.
        /// </summary>
        private int[] virtualLineArray;
        [Signature("[TT;"), Modifiers(Modifiers.Private | Modifiers.Final)]
        private object[] tupleList;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TdAxis axis;

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[TT;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;)V")]
        [LineNumberTable(new byte[] {
            159, 160, 104, 103, 103, 103
        })]
        public LocationOfVirtualObjects(TdAxis axis, object[] tupleList, ITdOperationAddLine addLineOperation) {
            this.tupleList = tupleList;
            this.axis = axis;
            this.addLineOperation = addLineOperation;
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[TT;[I)V")]
        [LineNumberTable(new byte[] {
            159, 166, 104, 103, 103, 103, 103
        })]
        public LocationOfVirtualObjects(TdAxis axis, object[] tupleList, int[] virtualLineArray) {
            this.tupleList = tupleList;
            this.axis = axis;
            this.virtualLineArray = virtualLineArray;
            addLineOperation = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            159, 178, 107, 139, 119
        })]
        public virtual void setVirtualLinesArray(TdVirtualLineSet lineSet) {
            // Lines can be assigned only once. If they came from the constructor or from an
            // earlier call, this throws IllegalStateException.
            if (virtualLineArray != null) {
                throw Throwable.__unmap(new IllegalStateException());
            }
            // The line set works out the lines for the stored add-line operation, which is null
            // when the array constructor was used. toArray turns the result into the int array.
            virtualLineArray = lineSet.getVirtualLines(getOperation()).toArray();
        }

        /// <summary>
        /// Always false for this class.
        /// </summary>
        public virtual bool isConsecutiveRange() {
            return false;
        }

        [LineNumberTable(47)]
        public virtual int getLine(int index) {
            // The index must lie within the line array. Before any lines are set, this fails on
            // the null array.
            return virtualLineArray[index];
        }

        public virtual int[] getLines() {
            // Returns the internal array itself, so a caller's changes affect this object. toArray
            // returns the same array.
            return virtualLineArray;
        }

        [LineNumberTable(59), Signature("(I)TT;")]
        public virtual object getObject(int index) {
            return tupleList[index];
        }

        public virtual TdAxis getAxis() {
            return axis;
        }

        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
        public virtual ITdOperationAddLine getOperation() {
            return addLineOperation;
        }

        public virtual int[] toArray() {
            return virtualLineArray;
        }

        [LineNumberTable(71)]
        public virtual int size() {
            // Counts tuples, not virtual lines.
            return tupleList.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            26, 102, 102, 120, 104, 105, 230, 61,
            235, 69
        }), NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            // Joins the line numbers with ", ". For example, lines {3, 7, 9} give "3, 7, 9", and
            // an empty array gives an empty string.
            StringBuilder stringBuilder = new StringBuilder();
            string separator = "";
            int[] array = virtualLineArray;
            int count = array.Length;
            for (int i = 0; i < count; i++) {
                int i2 = array[i];
                stringBuilder.append(separator);
                stringBuilder.append(i2);
                // The separator changes only after the first number is appended, so the text never
                // starts with a comma.
                separator = ", ";
            }
            return stringBuilder.ToString();
        }

        [Signature("()[TT;")]
        public virtual object[] getVirtualObjects() {
            return tupleList;
        }
    }
}
