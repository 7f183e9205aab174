using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.capabilities
{
	/// <summary>
	/// Static formula capabilities shared by the InA connection types (BW and BOC). Typing and
	/// validation follow the operator table of InaFormulaOperatorTypeMapper: a formula object is
	/// valid when the mapper can give it a value type, and the formula's value type is the one
	/// of its root object.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticFormula" })]
	public sealed class InaCapabilitiesStaticFormula : java.lang.Object, IPolyCapabilitiesStaticFormula
	{
		public static readonly InaCapabilitiesStaticFormula INSTANCE = new InaCapabilitiesStaticFormula();

		private InaCapabilitiesStaticFormula()
		{
		}

		/// <summary>
		/// Value type of the formula's root object; null when the formula cannot be typed, for
		/// example because it has no root or an operator gets operands of the wrong kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyValueType getValueType(IPolyFormulaRuntime formula)
		{
			IPolyFormulaObject root = formula.getRoot();
			if (root == null)
			{
				return null;
			}
			return InaFormulaOperatorTypeMapper.getPolyValueType(root);
		}

		/// <summary>
		/// A formula object is valid exactly when it can be typed: operators need a known operator
		/// type and operand lists that match its argument table, recursively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isValid(IPolyFormulaObject formulaObject)
		{
			if (formulaObject == null)
			{
				return false;
			}
			return InaFormulaOperatorTypeMapper.getPolyValueType(formulaObject) != null;
		}

		/// <summary>
		/// InA formulas keep the unit and scaling of their operands; custom currency, unit or
		/// percent formatting of a formula is not offered.
		/// </summary>
		public bool supportsCustomCurrencyUnitAndPercentFormatting()
		{
			return false;
		}

		/// <summary>
		/// The value types that InaFormulaValueType accepts: BOOLEAN, DOUBLE and LONG (LONG counts
		/// as a number). A new list is returned on each call.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getSupportedValueTypes()
		{
			List types = new ArrayList();
			types.add(PolyValueType.BOOLEAN);
			types.add(PolyValueType.DOUBLE);
			types.add(PolyValueType.LONG);
			return types;
		}

		/// <summary>
		/// Every operator that has an entry in InaFormulaOperatorTypeMapper, in the mapper's order.
		/// A new list is returned on each call.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List getSupportedOperators()
		{
			InaFormulaOperatorTypeMapper[] mappers = InaFormulaOperatorTypeMapper.values();
			List operators = new ArrayList(mappers.Length);
			for (int i = 0; i < mappers.Length; i++)
			{
				operators.add(mappers[i].getOperator());
			}
			return operators;
		}

		/// <summary>
		/// The operator list above is complete for InA, so no request to the connection is
		/// needed (the BW connection answers such a request with an empty list).
		/// </summary>
		public bool canStaticSupportedOperatorsBeUsed()
		{
			return true;
		}
	}
}
