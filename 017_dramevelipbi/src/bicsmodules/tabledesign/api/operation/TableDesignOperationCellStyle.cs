/* eclipse formatter OFF */

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation
{
    /// <summary>
    /// Wraps a cell style into a table design operation aimed at one point address, optionally
    /// spread over a bounded range. The first two constructors convert the style into a persistable
    /// style object. They put it into a cell-object operation together with the address and the
    /// persistable's class, then pass that operation and the manager to the base class. The third
    /// constructor takes an operation that is already built. Building happens in static helpers
    /// because the operation must exist before the base constructor runs.
    /// </summary>
    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationPoint<Lco" +
        "m/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdCell" +
        "Style;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePe" +
        "rsistable;>;")]
    public class TableDesignOperationCellStyle : global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint
    {
        
        /// <summary>
        /// Single-point form: the style applies at the given address only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 170, 111})]
        public TableDesignOperationCellStyle(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle style) : 
                base(global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellStyle.createOperation(tableDesignManager, address, style), tableDesignManager)
        {
        }
        
        /// <summary>
        /// Range form: the operation built for this constructor is the range cell object, which
        /// carries the bounded range alongside the address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 178, 113})]
        public TableDesignOperationCellStyle(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange boundedRange, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle style) : 
                base(global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellStyle.createOperation(tableDesignManager, address, boundedRange, style), tableDesignManager)
        {
        }
        
        /// <summary>
        /// Wraps the consumer-facing style together with the manager into the persistable style
        /// object stored in the operation. Both operation builders go through here, so every
        /// created operation holds a new persistable instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(14)]
        private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable createStyle(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle style)
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable.hxs();
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable(tableDesignManager, style);
        }
        
        /// <summary>
        /// Builds the single-point operation: first the persistable style, then the cell object
        /// that binds it to the address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Lcom/sap/i" +
            "p/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Lcom/sap/i" +
            "p/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdCellStyle;" +
            ")Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject" +
            "<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistab" +
            "le;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 160, 104})]
        private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject createOperation(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle style)
        {
            // The persistable's class is passed along with the object itself, which types the cell
            // object's payload as TdCellStylePersistable. The class is obtained from the .NET type
            // handle as a Java class object.
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable localTdCellStylePersistable = global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellStyle.createStyle(tableDesignManager, style);
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject(address, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable).TypeHandle), localTdCellStylePersistable);
        }
        
        /// <summary>
        /// Builds the range operation the same way as the single-point builder, with the bounded
        /// range added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Lcom/sap/i" +
            "p/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Lcom/sap/i" +
            "p/bi/bicsmodules/tabledesign/internal/operation/range/TdBoundedRange;Lcom/sap/i" +
            "p/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdCellStyle;)" +
            "Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject" +
            "<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistab" +
            "le;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 165, 104})]
        private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject createOperation(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdBoundedRange boundedRange, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle style)
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable localTdCellStylePersistable = global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationCellStyle.createStyle(tableDesignManager, style);
            // Returns the range variant. It is assignable to the declared cell-object return type,
            // so both constructors feed the same base constructor.
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdOperationCellObjectRange(address, boundedRange, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable).TypeHandle), localTdCellStylePersistable);
        }
        
        /// <summary>
        /// Accepts a ready operation, so no new persistable style is created; the caller has
        /// already fixed the address, the range and the payload.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObjec" +
            "t<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersis" +
            "table;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)V" +
            "")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 174, 104})]
        public TableDesignOperationCellStyle(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager) : 
                base(operation, tableDesignManager)
        {
        }
    }
}
