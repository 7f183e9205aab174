/*
 * A calculation factory that always allows new calculations and reserves no ids: hasNew is true,
 * hasReservedIds is false and getReservedIds is empty. All formula and restriction handling is
 * inherited from AbstractMokuCalculationFactory.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class MokuCalculationFactoryUnreservedIds : dramevel.ip.bi.bics.poly.provider.obj.measure.calculation.AbstractMokuCalculationFactory {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 154, 103 })]
        public MokuCalculationFactoryUnreservedIds(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv) : base(qv) {
        }

        public override bool hasNew() {
            return true;
        }

        public override bool hasReservedIds() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(27)]
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public override java.util.List getReservedIds() {
            // Collections.emptyList is unmodifiable, so a caller that tries to add to it gets an
            // UnsupportedOperationException.
            return java.util.Collections.emptyList();
        }
    }
}
