/*
 * Represents a fixed text value for a table design cell. It holds one string, writes it as a VALUE
 * element, rebuilds it from a reader, and creates the operation objects that apply it to a cell.
 * The explicit ITdCellObject and ITdValue members forward to the public virtual methods, so
 * overriding those also changes what interface callers get.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text {
    public class TdCellText : java.lang.Object, ITdCellObject, ITdObject, ITdValue {
        // Has no body; calling it runs this class's static initialization first.
        internal static void bsm()
        {
        }

        /// <summary>
        /// Static, so every instance reports the same object type, CELL_TEXT.
        /// </summary>
        private static TdObjectType type = TdObjectType.CELL_TEXT;

        /// <summary>
        /// Stored without checks and returned as is by getValue, getValueObject and the ITdValue
        /// member.
        /// </summary>
        private String cellText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdCellText(String cellText) {
            this.cellText = cellText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignOperationCellText convertToTableDesignOperation(TdOperationCellObject operation, TableDesignManager tableDesignManager) {
            return new TableDesignOperationCellText(operation, tableDesignManager);
        }

        public virtual String getValue() {
            return cellText;
        }

        public virtual TdObjectType getObjectType() {
            return type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serialize(IDomWriter domWriter) {
            // The element name VALUE is fixed here. deserialize does not name it and takes
            // whatever string the given reader returns.
            domWriter.addElement("VALUE", cellText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdCellText deserialize(IDomReader domReader) {
            return new TdCellText(domReader.getString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TdOperationCellObject deserializeTdOperation(java.util.UUID uuid, ITdPointAddress address) {
            // The operation gets the Java class object for TdCellText along with this instance, so
            // it carries both the value's type and the value itself.
            return new TdOperationCellObject(uuid, address, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCellText).TypeHandle), this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TableDesignOperationPoint convertToTableDesignOperationPoint(TdOperationCellObject operation, TableDesignManager tableDesignManager) {
            // Returns the cell-text operation typed as the more general operation point.
            return convertToTableDesignOperation(operation, tableDesignManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object getValueObject() {
            return getValue();
        }

        /// <summary>
        /// The interface call goes through the virtual convertToTableDesignOperationPoint, which in
        /// turn calls convertToTableDesignOperation.
        /// </summary>
        TableDesignOperationPoint ITdCellObject.convertToTableDesignOperation(TdOperationCellObject operation, TableDesignManager tableDesignManager) {
            return convertToTableDesignOperationPoint(operation, tableDesignManager);
        }

        /// <summary>
        /// The interface version returns object, so it goes through getValueObject, while the
        /// public getValue keeps the String type.
        /// </summary>
        Object ITdValue.getValue() {
            return getValueObject();
        }
    }
}
