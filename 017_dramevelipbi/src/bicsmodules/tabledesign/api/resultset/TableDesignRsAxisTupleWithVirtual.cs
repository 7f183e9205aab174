/*
 * An axis tuple of a table-design result set carries one virtual tuple element alongside the
 * elements its base class manages. Both constructors throw NullPointerException for a null virtual
 * element before storing it, so getVirtualElement never returns null. The first constructor builds
 * from matrix information and an axis and then calls initElements(size()); the second takes a base
 * tuple, an ordered list and prebuilt elements, and makes no such call.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    using java.lang;
    using java.util;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;

    public class TableDesignRsAxisTupleWithVirtual : AbstractTableDesignRsAxisTuple {
        
        /// <summary>
        /// Assigned only in the constructors after the null check and never changed afterwards.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement" +
            "<*>;")]
        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private ITdVirtualTupleElement virtualElement;
        
        /// <summary>
        /// Validation and assignment come before initElements(size()), so elements are only
        /// initialized for an instance whose virtual element is already set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 106, 102, 139, 103, 108 })]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;Lcom" +
            "/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/i" +
            "p/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;)V")]
        public TableDesignRsAxisTupleWithVirtual(IMatrixInformation matrixInformation, TdAxis axis, ITdVirtualTupleElement virtualElement) : 
                base(matrixInformation, axis) {
            if (virtualElement == null) {
                throw Throwable.__unmap(new NullPointerException());
            }
            this.virtualElement = virtualElement;
            initElements(size());
        }
        
        /// <summary>
        /// The ordered list and element arrays go to the base constructor as given, and no
        /// initElements call follows here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformatio" +
            "n;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lco" +
            "m/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTuple;[Lcom/sap/i" +
            "p/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementN" +
            "atural;[Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultse" +
            "t/ITableDesignRsAxisTupleElement;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/op" +
            "eration/ITdVirtualTupleElement<*>;)V")]
        [LineNumberTable(new byte[] { 159, 166, 111, 103, 139, 104 })]
        public TableDesignRsAxisTupleWithVirtual(IMatrixInformation matrixInformation, TdAxis axis, IRsAxisTuple baseTuple, ITdTupleElementNatural[] orderedList, ITableDesignRsAxisTupleElement[] tupleElements, ITdVirtualTupleElement virtualElement) : 
                base(matrixInformation, axis, baseTuple, orderedList, tupleElements) {
            if (virtualElement == null) {
                throw Throwable.__unmap(new NullPointerException());
            }
            this.virtualElement = virtualElement;
        }
        
        /// <summary>
        /// Overrides the base accessor to return the stored element, which both constructors
        /// guarantee is non-null.
        /// </summary>
        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement" +
            "<*>;")]
        public override ITdVirtualTupleElement getVirtualElement() {
            return virtualElement;
        }
    }
}
