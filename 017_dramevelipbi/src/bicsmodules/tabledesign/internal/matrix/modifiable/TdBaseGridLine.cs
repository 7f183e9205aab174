/*
 * Presents one grid line as a read-only view over a
 * TdMxGridMatrixModificationTracker.TdOverlayLine. Every method forwards to the overlay given at
 * construction, and this class keeps no other state, so each answer reflects the overlay at the
 * moment of the call. It reports whether the line has operations, the lists of applied and
 * effective operations, and the line extent property.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable {
    
    public class TdBaseGridLine : java.lang.Object {
        
        /// <summary>
        /// This is set once by the constructor and never replaced; every method reads through it.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private TdMxGridMatrixModificationTracker.TdOverlayLine overlay;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/o" +
            "peration/TdOperationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/addre" +
            "ss/line/ITdLineAddress;*>;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(28)]
        public virtual java.util.List getAppliedOperations() {
            // The list is returned exactly as the overlay gives it, with no filtering done here.
            return this.overlay.getAppliedOperations();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable" +
            "/TdMxGridMatrixModificationTracker$TdOverlayLine$OverlayLineProper" +
            "ty<Ljava/lang/Integer;Lcom/sap/ip/bi/bicsmodules/tabledesign/interna" +
            "l/object/lineextent/TdLineExtent;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(40)]
        public virtual TdMxGridMatrixModificationTracker.TdOverlayLine.OverlayLineProperty getLineExtentProperties() {
            // The property is chosen by two class objects, TdLineExtent and Integer, passed in
            // that order, which gives a property typed with Integer keys and TdLineExtent values.
            return this.overlay.getProperty(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent.TdLineExtent).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.Integer).TypeHandle));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 157, 104, 103}
        )]
        public TdBaseGridLine(TdMxGridMatrixModificationTracker.TdOverlayLine overlay) {
            // No null check is made, so a null overlay makes each later method call throw
            // NullReferenceException.
            this.overlay = overlay;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(20)]
        public virtual bool hasOperations() {
            // This reports what the overlay says and keeps no cached copy here.
            return this.overlay.hasOperations();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/o" +
            "peration/TdOperationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/addre" +
            "ss/line/ITdLineAddress;*>;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(36)]
        public virtual java.util.List getEffectiveOperations() {
            // The applied operations less those replaced by a later one of the same type.
            return this.overlay.getEffectiveOperations();
        }
    }
}
