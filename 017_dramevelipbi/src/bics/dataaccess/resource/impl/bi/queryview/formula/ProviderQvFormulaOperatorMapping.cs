/*
 * Translates a formula operator into the integer id used for it on the provider side, with two
 * overrides checked before the operator's own identifier. The constructor clears both fields and
 * then calls setup, which builds one map from listed operators' hash codes to replacement ids and
 * a second map keyed by operator name. getBwAbapFormulaOperatorsId checks the name map first, then
 * the hash-code map, and otherwise falls back to getIdentifier(). Both maps are filled once during
 * construction and only read afterwards.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	sealed class ProviderQvFormulaOperatorMapping : global::java.lang.Object
	{
		/// <summary>
		/// Replacement ids keyed by Integer.valueOf(operator.GetHashCode()), so a lookup must box
		/// the hash code the same way rather than pass the operator itself; a listed operator such
		/// as GT yields 48 instead of its own identifier.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Integer;>;")]
		private global::java.util.Map mapping;
		
		/// <summary>
		/// Operators keyed by their getName() string; presence here is enough for
		/// getBwAbapFormulaOperatorsId to return 666, ahead of anything in the hash-code map.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		private global::java.util.Map noBwformulaOperators;
		
		/// <summary>
		/// Creates both maps as new HashMaps, so calling it again discards earlier contents; it has
		/// to finish before any lookup because the constructor leaves both fields null until then.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 107, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 127, 3, 159, 3, 107, 127, 1, 127, 1, 127, 1, 127, 1, 127, 1, 127, 1, 127, 1, 127, 1, 127, 1 })]
		private void setup()
		{
			mapping = (global::java.util.Map)new global::java.util.HashMap();
			// Keys are boxed with Integer.valueOf so the later containsKey and get, which box
			// again, match by Integer value equality.
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IF_THEN_ELSE.GetHashCode()), (object)global::java.lang.Integer.valueOf(42));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IF_THEN_ELSE_ARGS.GetHashCode()), (object)global::java.lang.Integer.valueOf(43));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.GT.GetHashCode()), (object)global::java.lang.Integer.valueOf(48));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.GTEQ.GetHashCode()), (object)global::java.lang.Integer.valueOf(47));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LT.GetHashCode()), (object)global::java.lang.Integer.valueOf(46));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LTEQ.GetHashCode()), (object)global::java.lang.Integer.valueOf(45));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EQ.GetHashCode()), (object)global::java.lang.Integer.valueOf(44));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUM_CT.GetHashCode()), (object)global::java.lang.Integer.valueOf(55));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PER_CT.GetHashCode()), (object)global::java.lang.Integer.valueOf(56));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PER_RT.GetHashCode()), (object)global::java.lang.Integer.valueOf(57));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PER_GT.GetHashCode()), (object)global::java.lang.Integer.valueOf(58));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PER_XT.GetHashCode()), (object)global::java.lang.Integer.valueOf(59));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PER_YT.GetHashCode()), (object)global::java.lang.Integer.valueOf(60));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUM_RT.GetHashCode()), (object)global::java.lang.Integer.valueOf(61));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUM_GT.GetHashCode()), (object)global::java.lang.Integer.valueOf(62));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUM_XT.GetHashCode()), (object)global::java.lang.Integer.valueOf(63));
			mapping.put((object)global::java.lang.Integer.valueOf(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUM_YT.GetHashCode()), (object)global::java.lang.Integer.valueOf(64));
			noBwformulaOperators = (global::java.util.Map)new global::java.util.HashMap();
			// Keyed by the operator's name string, so lookups here use getName() rather than the
			// hash code used for the first map.
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EXCEPT_FIRST_WORD.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EXCEPT_LAST_WORD.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_AVG.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_COUNT.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_SUM.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_MIN.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_MAX.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONCAT.getName(), (object)global::java.lang.Integer.valueOf(999));
			noBwformulaOperators.put((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_COUNT_DISTINCT.getName(), (object)global::java.lang.Integer.valueOf(999));
		}
		
		/// <summary>
		/// Sets both fields to null and then fills them through setup, so an instance is ready for
		/// lookups as soon as construction returns.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 232, 60, 135, 167, 102 })]
		public ProviderQvFormulaOperatorMapping()
		{
			mapping = null;
			noBwformulaOperators = null;
			setup();
		}
		
		/// <summary>
		/// Priority is name map, then hash-code map, then the operator's own getIdentifier().
		/// Traced: AGGREGATE_SUM is in the name map, so 666; LTEQ is only in the hash-code map, so
		/// 45; an operator in neither returns getIdentifier(). A null operator throws at the
		/// getName() call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 10, 118, 134, 123, 159, 4 })]
		public int getBwAbapFormulaOperatorsId(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator formulaOperator)
		{
			if (noBwformulaOperators.containsKey((object)formulaOperator.getName()))
				return 666;
			// containsKey is checked first, so the Integer cast and intValue() below never run on
			// a missing key.
			if (mapping.containsKey((object)global::java.lang.Integer.valueOf(formulaOperator.GetHashCode())))
				return ((global::java.lang.Integer)mapping.@get((object)global::java.lang.Integer.valueOf(formulaOperator.GetHashCode()))).intValue();
			return formulaOperator.getIdentifier();
		}
	}
}
