/*
 * Base class for calculation factories that are bound to one query view. The view is used to
 * create new formulas and restrictions and to anchor the restriction candidate list to its
 * session. The class holds formula and restriction candidates, which getAllCalculations merges
 * into one list. Subclasses decide whether new calculations are allowed and which ids are
 * reserved.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.calculation {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.calculation.IMokuCalculationFactory" })]
    public abstract class AbstractMokuCalculationFactory : java.lang.Object, IMokuCalculationFactory {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
        private java.util.List formulaCandidates;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/restriction/IMokuRestriction;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableList restrictionCandidates;

        [HideFromReflection]
        public abstract bool hasNew();

        [HideFromReflection]
        public abstract bool hasReservedIds();

        [HideFromReflection]
        public abstract java.util.List getReservedIds();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 165, 232, 60, 235, 69, 103, 118 })]
        public AbstractMokuCalculationFactory(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv) : base() {
            {
                // qv has to be assigned before the next line reads this.qv, and a null view fails
                // here when getSessionAnchor is called on it.
                formulaCandidates = new java.util.ArrayList();
                this.qv = qv;
                restrictionCandidates = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.qv.getSessionAnchor());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(30)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormula newFormula() {
            // Every call creates a new formula tied to qv, and the formula is not added to
            // formulaCandidates.
            return dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula.newInstance(qv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(35)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.restriction.IMokuRestriction newRestriction() {
            // Every call creates a new restriction tied to qv, and the restriction is not added to
            // restrictionCandidates.
            return dramevel.ip.bi.bics.poly.provider.obj.measure.restriction.MokuRestriction.newInstance(qv);
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
        public virtual java.util.List getFormulaCandidates() {
            return formulaCandidates;
        }

        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/restriction/IMokuRestriction;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getRestrictionCandidates() {
            return restrictionCandidates;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 191, 108, 107, 141 })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/id/IPolyIdentifiable;>;")]
        protected internal virtual java.util.List getAllCalculations() {
            java.util.ArrayList result = new java.util.ArrayList(formulaCandidates);
            if (restrictionCandidates != null) {
                {
                    // The cast relies on the modifiable list also being a java.util.Collection.
                    result.addAll((java.util.Collection)restrictionCandidates);
                }
            }
            return result;
        }
    }
}
