/*
 * Static formula capabilities: the value type of a runtime formula, whether a formula object is
 * valid, and formatting support. Value types and operators come back as raw java.util Lists, so
 * callers cast their entries.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticFormula
    {
        PolyValueType getValueType(IPolyFormulaRuntime ipfr);
        bool isValid(IPolyFormulaObject ipfo);
        bool supportsCustomCurrencyUnitAndPercentFormatting();
        List getSupportedValueTypes();
        List getSupportedOperators();
        /// <summary>
        /// Tells whether getSupportedOperators may be used; per-connection operators come from
        /// IPolyCapabilitiesConnectionFormula instead.
        /// </summary>
        bool canStaticSupportedOperatorsBeUsed();
    }
}
