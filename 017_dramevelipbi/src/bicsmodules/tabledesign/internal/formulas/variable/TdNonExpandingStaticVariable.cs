/*
 * A static formula variable whose result point does not depend on where it is evaluated:
 * getResultPoint ignores the axis and input point and returns getIntersectionPoint(engine).
 * Construction and shared state come from AbstractTdStaticVariable, and deserialize plugs a
 * factory for this type into the base class's reading routine.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
using TdVariableType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType;
using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
using Map = java.util.Map;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable {
    
    
    public class TdNonExpandingStaticVariable : AbstractTdStaticVariable {
        
        /// <summary>
        /// internalDeserialize receives a new factory for this type together with domReader and
        /// addLineOperationsMap, and its result is cast back to this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 178, 229, 69, 
                    226, 59})]
        [SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util" +
            "/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddL" +
            "ine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdNonExpa" +
            "ndingStaticVariable;")]
        public static TdNonExpandingStaticVariable deserialize(IDomReader domReader, Map addLineOperationsMap) {
            return ((TdNonExpandingStaticVariable)(AbstractTdStaticVariable.internalDeserialize(new TdNonExpandingStaticVariableFactory(), domReader, addLineOperationsMap)));
        }
        
        /// <summary>
        /// The two constructors differ only in taking the location comment as plain text or as a
        /// TdLocationComment, and both pass their arguments straight to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 160, 104})]
        public TdNonExpandingStaticVariable(TdStaticPointAddress staticPointAddress, string locationComment) : 
                base(staticPointAddress, locationComment) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 164, 104})]
        public TdNonExpandingStaticVariable(TdStaticPointAddress staticPointAddress, TdLocationComment locationComment) : 
                base(staticPointAddress, locationComment) {
        }
        
        /// <summary>
        /// Reports STATIC; what sets this class apart is getResultPoint, not this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(27)]
        public override TdVariableType getVariableType() {
            return TdVariableType.STATIC;
        }
        
        /// <summary>
        /// inputAxis and inputPoint are unused, so every call with the same engine gets the point
        /// from getIntersectionPoint, whatever axis or point is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(32)]
        override protected internal TdPoint getResultPoint(TdMxGridMatrixEngine engine, TdAxis inputAxis, TdPoint inputPoint) {
            return getIntersectionPoint(engine);
        }
    }
}
