/*
 * A numeric constant operand of a query view formula. setValue stores the number and raises
 * STATE_CHANGED. addDefinition writes the constant into the RFC definition table as the first or
 * second operand, or as a complete single step when the table is still empty. The session anchor
 * is fixed at construction and returned by getSessionAnchor.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.service.session;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;

	using java.lang;


	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaConstant" })]
	public class ProviderQvFormulaConstant : ProviderQvFormulaElement, IProviderQvFormulaConstant
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor m_application;
		// Null until setValue receives a Double or an Integer. While it is null, addDefinition
		// sets the operand type but writes no constant.
		private Double value;

		[LineNumberTable(new byte[] { 159, 162, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvFormulaConstant(ISessionAnchor application) : base()
		{
			m_application = application;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return m_application;
		}

		public virtual object getValue()
		{
			return value;
		}

		[LineNumberTable(new byte[] { 159, 184, 107, 108, 107, 112, 118, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(object value)
		{
			// Only Double and Integer are accepted. An Integer such as 7 is stored as 7.0. Any
			// other type, including null, leaves the value unchanged and raises no event.
			if (value is Double)
			{
				this.value = (Double)value;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
			else if (value is Integer)
			{
				this.value = Double.valueOf(((Integer)value).doubleValue());
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining)]
		public override QvFormula.FormulaElementType getType()
		{
			return QvFormula.FormulaElementType.NUMBER;
		}

		[LineNumberTable(new byte[] { 15, 139, 102, 108, 117, 108, 107, 150, 101, 103, 108, 107, 150, 101, 108, 107, 214 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void addDefinition(IRfcTable definition, int operantNumber)
		{
			// An empty table means this constant is the whole formula. One row is appended as step
			// 1 with the SUMMATION operator and the constant in the first operand slot.
			if (definition.size() == 0)
			{
				definition.appendRow();
				((IRfcStructure)definition).set("STEPNR", 1);
				((IRfcStructure)definition).set("OPERATOR", QvFormula.FormulaOperator.SUMMATION.getIdentifier());
				((IRfcStructure)definition).set("OPERAND_TYPE1", 4);
				if (value != null)
				{
					((IRfcStructure)definition).set("CONSTANT1", value.doubleValue());
				}
			}
			else if (operantNumber == 1)
			{
				((IRfcStructure)definition).set("OPERAND_TYPE1", 4);
				// When the table already holds a row, operantNumber picks the slot: 1 fills
				// OPERAND_TYPE1 and CONSTANT1, and any other number fills OPERAND_TYPE2 and
				// CONSTANT2.
				if (value != null)
				{
					((IRfcStructure)definition).set("CONSTANT1", value.doubleValue());
				}
			}
			else
			{
				((IRfcStructure)definition).set("OPERAND_TYPE2", 4);
				if (value != null)
				{
					((IRfcStructure)definition).set("CONSTANT2", value.doubleValue());
				}
			}
		}
	}

}
