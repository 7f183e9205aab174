/*
 * A formula constant that holds one value object, set through setValue. getType always reports
 * NUMBER, whatever the value is, while getValueType classifies the value by its runtime class. A
 * constant depends on no measures or formulas, uses the shared default unit definition, and
 * isValid always returns true.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaConstant", "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaConstantValueType", "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.object.IPolyFormulaOperandConstant" })]
	public class MokuFormulaConstant : Object, IProviderQvFormulaConstant, IProviderQvFormulaElement, IMokuFormulaElement, IMokuFormulaBase, IPolyFormulaObject, IProviderQvFormulaConstantValueType, IPolyFormulaOperandConstant, IPolyFormulaOperand
	{
		// Null until setValue is called; getValue and getPolyValue both return this same object.
		private object value;

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuFormulaConstant()
			: base()
		{
		}

		public virtual object getPolyValue()
		{
			return value;
		}

		[LineNumberTable(22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual QvFormula.FormulaElementType getType()
		{
			// Reported as NUMBER even when the held value is a string, boolean or date.
			return QvFormula.FormulaElementType.NUMBER;
		}

		public virtual object getValue()
		{
			return value;
		}

		public virtual void setValue(object value)
		{
			this.value = value;
		}

		public virtual bool isValid()
		{
			return true;
		}

		[LineNumberTable(47)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// A null value prints as an empty string rather than "null".
			return (value != null) ? ((Object)value).ToString() : "";
		}

		[LineNumberTable(new byte[] { 2, 107, 98, 112, 102, 112, 102, 112,
			102, 112, 102, 112, 102, 112, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ValueType getValueType()
		{
			// The checks run in order, and a null value yields a null type instead of an
			// exception. For example, Integer 5 maps to INTEGER, Long 5 to LONG, a string to
			// STRING and a java.util.Date to CALENDAR_DAY, while any other class, such as Float,
			// throws IllegalStateException.
			if (value == null)
			{
				return null;
			}
			if (getPolyValue() is Integer)
			{
				return ValueType.INTEGER;
			}
			if (getPolyValue() is Long)
			{
				return ValueType.LONG;
			}
			if (getPolyValue() is Double)
			{
				return ValueType.DOUBLE;
			}
			if (getPolyValue() is string)
			{
				return ValueType.STRING;
			}
			if (getPolyValue() is Boolean)
			{
				return ValueType.BOOLEAN;
			}
			if (getPolyValue() is java.util.Date)
			{
				return ValueType.CALENDAR_DAY;
			}
			throw new IllegalStateException();
		}

		[LineNumberTable(72)]
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Set getReferencedPreExistingMeasures()
		{
			// A constant references nothing, so callers that merge dependencies get an empty,
			// immutable set.
			return Collections.emptySet();
		}

		[LineNumberTable(77)]
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Set getReferencedFormulas()
		{
			return Collections.emptySet();
		}

		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuUnitDefinition getUnitDefinition()
		{
			// Constants carry no unit of their own and share the default unit definition instance.
			return MokuUnitDefinitionDefault.getInstance();
		}
	}
}
