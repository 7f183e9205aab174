/*
 * Creates new formulas and restrictions, exposes candidate lists for each, and reports reserved
 * string ids behind a has-check.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.calculation
{
	public interface IMokuCalculationFactory
	{
		bool hasReservedIds();
		java.util.List /*<java.lang.String>*/ getReservedIds();
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormula newFormula();
		dramevel.ip.bi.bics.poly.provider.obj.measure.restriction.IMokuRestriction newRestriction();
		bool hasNew();
		java.util.List /*<dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormula>*/ getFormulaCandidates();
		/// <summary>
		/// Restriction candidates come back as a modifiable list, while formula candidates use a
		/// plain java.util.List.
		/// </summary>
		dramevel.ip.bi.@base.application.@base.IModifiableList /*<dramevel.ip.bi.bics.poly.provider.obj.measure.restriction.IMokuRestriction>*/ getRestrictionCandidates();
	}
}
