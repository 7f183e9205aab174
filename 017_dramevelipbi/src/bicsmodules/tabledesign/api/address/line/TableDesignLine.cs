/*
 * Represents one line of a table design along an axis and resolves it to the matching grid line on
 * demand. The constructor passes the manager, axis and line number to the base class and keeps the
 * matrix retriever. getLine combines all four on each call to fetch the current TdMxGridLine from
 * the engine's matrix, and getBaseLine exposes that line's base grid line. The explicit interface
 * members send calls made through the table design interfaces to the class's own members of the
 * same name.
 */
using java;
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address.line
{
    [Implements(new [] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignLine"
    })]
    public class TableDesignLine : TableDesignSemanticLineModifiable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLineModifiable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrixLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 108, 103 })]
        public TableDesignLine(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.IMxGridMatrixRetriever matrixRetriever, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int lineNumber) : base(tableDesignManager, axis, lineNumber)
        {
            // The retriever stays fixed for the object's lifetime, but getLine asks it for the
            // matrix on every call instead of storing one.
            this.matrixRetriever = matrixRetriever;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(20)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridLine getLine()
        {
            // Nothing is cached: each call walks manager, engine and matrix again and passes in
            // whatever matrix the retriever returns at that moment, while the axis and line number
            // come from the base class.
            return this.getTableDesignManager().getEngine().getMatrix().getTdLine(this.getAxis(), this.getLineNumber(), this.matrixRetriever.getMatrix());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(25)]
        public virtual dramevel.ip.bi.@base.application.display.matrix.IMxGridLine getBaseLine()
        {
            // Each call goes through getLine, so repeated calls repeat the full lookup.
            return this.getLine().getBaseLine();
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrixLine.getCreatorOperation()
        {
            // This member and the explicit ones below forward to the member of the same name on
            // this class or its base, so calls through the interface behave the same as direct
            // calls.
            return this.getCreatorOperation();
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.setExtent(int extentSize)
        {
            return this.setExtent(extentSize);
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.addLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
        {
            return this.addLine(position);
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine.toPoint()
        {
            return this.toPoint();
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.IMxGridMatrixRetriever matrixRetriever;
        [SpecialName, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void fsl() {}
        [HideFromJava]
        static TableDesignLine()
        {
            TableDesignSemanticLineModifiable.ss();
        }
    }
}
