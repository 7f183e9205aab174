/*
 * Infers the result type of a three-argument conditional formula operator, as an enum-constant
 * subclass of InaFormulaOperatorTypeMapper. The constructor passes the operator type,
 * argument-type table and result type to the base, with null as the last argument. getInaValueType
 * replaces the base rule. A type comes back only when the argument count is valid, the first
 * argument is BOOLEAN and the other two share one non-null type; every other case yields null.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula
{
	
	[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Enum)]
	[IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.base.impl.obj.formula.InaFormulaOperatorTypeMapper", null, null)]
	[IKVM.Attributes.SourceFile("InaFormulaOperatorTypeMapper.java")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Super)]
	internal sealed class ConditionalOperatorTypeMapper : InaFormulaOperatorTypeMapper
	{
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(44)]
		internal ConditionalOperatorTypeMapper(string name, int ordinal, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType operatorType, InaFormulaValueType[][] argumentTypes, InaFormulaValueType resultType) : 
				base(name, ordinal, operatorType, argumentTypes, resultType, null)
		{
			System.GC.KeepAlive(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/object/IPolyFormulaObject;>;)Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaValueType;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 108, 130, 114, 114, 114, 107, 130, 108, 130, 103, 130 })]
		protected internal override InaFormulaValueType getInaValueType(java.util.List arguments)
		{
			// The count is checked before indexing, because get(0), get(1) and get(2) on a shorter
			// list would throw. What counts as valid is decided by the base's isValidLength.
			if (!isValidLength(arguments))
			{
				return null;
			}
			// Each argument's type is resolved separately through the static base helper, in the
			// order condition, then-branch, else-branch.
			InaFormulaValueType conditionType = InaFormulaOperatorTypeMapper.getInaValueType((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject) arguments.get(0));
			InaFormulaValueType thenType = InaFormulaOperatorTypeMapper.getInaValueType((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject) arguments.get(1));
			InaFormulaValueType elseType = InaFormulaOperatorTypeMapper.getInaValueType((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject) arguments.get(2));
			if (conditionType != InaFormulaValueType.BOOLEAN)
			{
				return null;
			}
			if (thenType == null || elseType == null)
			{
				return null;
			}
			// Worked example: branch types T and T give T, while T and U give null. No widening or
			// common type is attempted.
			if (thenType == elseType)
			{
				return thenType;
			}
			return null;
		}
		
		[IKVM.Attributes.HideFromJava]
		static ConditionalOperatorTypeMapper()
		{
			// Calling a static member of InaFormulaOperatorTypeMapper here means that type's
			// static initialiser has run by the time this one finishes.
			InaFormulaOperatorTypeMapper.gda();
		}
	}
}
