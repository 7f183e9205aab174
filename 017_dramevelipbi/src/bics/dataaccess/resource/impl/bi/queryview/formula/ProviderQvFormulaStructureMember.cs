/*
 * A formula element that refers to a structure member and writes it as an operand into an RFC
 * formula definition table. setMember stores the member and raises STATE_CHANGED so listeners see
 * the change. addDefinition handles three cases. An empty table gets a one-step summation row with
 * this member as operand 1. Otherwise operantNumber chooses whether operand 1 or operand 2 of the
 * current row is filled.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{
	public class ProviderQvFormulaStructureMember : ProviderQvFormulaElement, IProviderQvFormulaCharacteristicMember, IProviderQvFormulaElement
	{
		private ISessionAnchor m_application;

		private IProviderQvStructureMember member;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvFormulaStructureMember(ISessionAnchor application)
			: base()
		{
			m_application = application;
		}

		public virtual IProviderQvCharacteristicMember getMember()
		{
			return member;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return m_application;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMember(IProviderQvCharacteristicMember member)
		{
			// The cast only accepts structure members; any other characteristic member raises
			// InvalidCastException here.
			this.member = (IProviderQvStructureMember)member;
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override QvFormula.FormulaElementType getType()
		{
			return QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void addDefinition(IRfcTable definition, int operantNumber)
		{
			// An empty table means this element is the whole formula, so one step is written that
			// sums just this member; unlike the branches below, this branch does not skip literal
			// members.
			if (definition.size() == 0)
			{
				definition.appendRow();
				definition.set("STEPNR", 1);
				definition.set("OPERATOR", QvFormula.FormulaOperator.SUMMATION.getIdentifier());
				definition.set("OPERAND_TYPE1", 1);
				if (member != null)
				{
					definition.set("OPERAND1", ((IBIProviderObject)member).getId());
				}
			}
			else if (operantNumber == 1)
			{
				// The operand type is written even when no id follows, which is the case for a
				// null or literal member.
				definition.set("OPERAND_TYPE1", 1);
				if (member != null && member.getType() != MemberType.LITERAL_MEMBER)
				{
					definition.set("OPERAND1", ((IBIProviderObject)member).getId());
					// An id of 0 makes the member's name go into FORMULA_DEP_ON, but only for
					// tables that have that column.
					if (((IBIProviderObject)member).getId() == 0 && definition.hasField("FORMULA_DEP_ON"))
					{
						definition.set("FORMULA_DEP_ON", member.getName());
					}
				}
			}
			else
			{
				// Any operantNumber other than 1, such as 2, fills the second operand.
				definition.set("OPERAND_TYPE2", 1);
				if (member != null && member.getType() != MemberType.LITERAL_MEMBER)
				{
					definition.set("OPERAND2", ((IBIProviderObject)member).getId());
					if (((IBIProviderObject)member).getId() == 0 && definition.hasField("FORMULA_DEP_ON"))
					{
						definition.set("FORMULA_DEP_ON", member.getName());
					}
				}
			}
		}
	}
}
