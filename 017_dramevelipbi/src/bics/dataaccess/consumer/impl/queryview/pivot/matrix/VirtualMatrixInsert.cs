/*
 * Abstract base for a virtual matrix that lays inserted rows over an origin matrix, passing the
 * label "Insert" to the VirtualMatrix base. Subclasses define add and insert, which take arrays of
 * pivot cells. A Line records either a pointer to an origin row or a set of new cells. An instance
 * is built either with the origin constructor, or with the empty constructor followed by setup.
 * Only setup also stores a cell factory.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixInsert"})]
    public abstract class VirtualMatrixInsert : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrix, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixInsert, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension {
        
        public abstract int add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell[] cells);
        
        public abstract void insert(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell[] cells);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 184, 102})]
        public VirtualMatrixInsert() { }
        
        // Casts origin to IMxGridMatrix, so origin must implement that interface as well as
        // IVirtualMatrix. Unlike setup, it sets no cell factory.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                1, 108})]
        public VirtualMatrixInsert(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix origin) : 
                base("Insert", ((dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix)(origin))) {
        }
        
        // Late initialisation for instances made with the empty constructor. It takes the matrix
        // client from origin and applies the same IMxGridMatrix cast.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                6, 114, 103})]
        public virtual void setup(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix origin, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) {
            base.setup("Insert", origin.getMatrixClient(), ((dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix)(origin)));
            // The factory is stored after base setup, so base setup runs without one.
            this.setCellFactory(cellFactory);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                11, 135, 103, 135})]
        protected internal VirtualMatrixInsert.Line createOriginLine(int originLine) {
            // An origin line only points at row originLine of the origin matrix. Its m_cells stays
            // null.
            VirtualMatrixInsert.Line line = new VirtualMatrixInsert.Line(this);
            line.m_isOrigin = true;
            line.m_originIndex = originLine;
            return line;
        }
        
        // Satisfies the IMxGridMatrix member by forwarding to this class's own getPivotCell(i, j),
        // with the result typed as object.
        [IKVM.Attributes.HideFromJavaAttribute()]
        object dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.getPivotCell(int i, int j) {
            return this.getPivotCell(i, j);
        }
        
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Public)]
        [IKVM.Attributes.SourceFileAttribute("VirtualMatrixInsert.java")]
        public   class Line : java.lang.Object {
            
            /// <summary>
            /// True when the line stands for an existing origin row rather than inserted cells.
            /// </summary>
            public bool m_isOrigin;
            
            /// <summary>
            /// Row index in the origin matrix; read only when m_isOrigin is true.
            /// </summary>
            public int m_originIndex;
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
            internal VirtualMatrixInsert owner;
            /// <summary>
            /// Cells of an inserted line; left null by createOriginLine.
            /// </summary>
            public dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell[] m_cells;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(19)]
            public Line(VirtualMatrixInsert vmi) {
                // Ties the line to the matrix that created it.
                this.owner = vmi;
            }
        }
    }
}
