/*
 * Request-side formula measure that wraps a runtime formula and the exception aggregation given to
 * its constructor. The id is read from the runtime formula, and the root is converted through the
 * shared formula factory. The exception aggregation is returned as stored.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.request.resultSet;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormula" })]
    public class InaFormula : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormula, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure
    {
        // Both fields are set only in the constructor and are never replaced.
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime polyFormula;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation exceptionAggregation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 156, 104, 103, 103 })]
        public InaFormula(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime polyFormula, dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation exceptionAggregation)
            {
            this.polyFormula = polyFormula;
            this.exceptionAggregation = exceptionAggregation;
        }

        // No result is kept here; each call asks the factory again for a formula object built from
        // the runtime formula's current root.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort)21)]
        public virtual dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject getRoot()
        {
            return InaFormulaFactory.INSTANCE.newFormula(polyFormula.getRoot());
        }

        // Delegates to the wrapped formula, so the id always matches the runtime formula's own.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort)26)]
        public virtual string getId()
        {
            return polyFormula.getId();
        }

        // Returned exactly as it was passed in, null included.
        public virtual dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation getExceptionAggregation()
        {
            return exceptionAggregation;
        }
    }
}
