/*
 * Represents one table-design grid cell by pairing two sources. A cell read from a display matrix
 * at (x, y) is fetched on first use through CellRetriever and cached there. A TdBaseGridCell
 * overlay answers every question about operations and text, style and formula properties. The
 * overlay is called afresh on each getter with no null check, so those getters need a non-null
 * overlay. The base cell is read at most once per successful lookup, so later changes to the
 * matrix at that position are not seen.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable
{
    
    public class TdMxGridCell : java.lang.Object {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridCell.CellRetriever cellRetriever;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdBaseGridCell baseGridCell;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 188, 104, 110, 104})]
        public TdMxGridCell(int x, int y, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdBaseGridCell overlay) {
            // Only the coordinates and matrix are captured, so constructing the cell does not read
            // the matrix.
            this.cellRetriever = new TdMxGridCell.CellRetriever(x, y, matrix);
            baseGridCell = overlay;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(52)]
        public virtual dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getBaseCell() {
            // The first call asks the matrix for the cell, and later calls return the cached
            // instance.
            return cellRetriever.getCell();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOper" +
            "ationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPoin" +
            "tAddress;*>;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(56)]
        public virtual java.util.List getAppliedOperations() {
            // Returns a raw java.util.List; the attribute above gives its element type as
            // operation objects over point addresses.
            return baseGridCell.getAppliedOperations();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOper" +
            "ationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPoin" +
            "tAddress;*>;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(60)]
        public virtual java.util.List getEffectiveOperations() {
            // Delegated like getAppliedOperations with the same element type. Any difference
            // between the two lists lies in the overlay.
            return baseGridCell.getEffectiveOperations();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(64)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrix" +
            "ModificationTracker$TdOverlayCell$OverlayCellProperty<Ljava/lang/String;Lcom/sap/" +
            "ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellText;>;")]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getTextProperties() {
            // The attribute types this property by String and TdCellText.
            return baseGridCell.getTextProperties();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(68)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrix" +
            "ModificationTracker$TdOverlayCell$OverlayCellProperty<Lcom/sap/ip/bi/bics/dataacc" +
            "ess/consumer/queryview/module/tabledesign/style/ITdCellStyle;Lcom/sap/ip/bi/bic" +
            "smodules/tabledesign/internal/object/style/TdCellStylePersistable;>;")]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getStyleProperties() {
            // The attribute types this property by ITdCellStyle and TdCellStylePersistable.
            return baseGridCell.getStyleProperties();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(72)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrix" +
            "ModificationTracker$TdOverlayCell$OverlayCellProperty<Lcom/sap/ip/bi/bics/dataacc" +
            "ess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaDescription" +
            ";Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;")]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getFormulaProperties() {
            // The attribute types this property by ITableDesignFormulaDescription and
            // TdFormulaWrapper.
            return baseGridCell.getFormulaProperties();
        }
        
        [IKVM.Attributes.SourceFileAttribute("TdMxGridCell.java")]
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static)]
        internal  sealed class CellRetriever : java.lang.Object {
            
            /// <summary>
            /// Column and row are passed to matrix.getCell in the order x, y.
            /// </summary>
            internal int x;
            
            internal int y;
            
            internal dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix;
            
            /// <summary>
            /// Starts null and is filled by the first getCell that finds a cell.
            /// </summary>
            internal dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 169, 104, 103, 103, 103})]
            internal CellRetriever(int x, int y, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix) {
                this.x = x;
                this.y = y;
                this.matrix = matrix;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 176, 107, 157})]
            internal dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getCell() {
                // If the matrix returns null, cell stays null and the lookup is retried on the
                // next call.
                if (cell == null) {
                    this.cell = this.matrix.getCell(this.x, this.y);
                }
                
                return cell;
            }
        }
    }
}
