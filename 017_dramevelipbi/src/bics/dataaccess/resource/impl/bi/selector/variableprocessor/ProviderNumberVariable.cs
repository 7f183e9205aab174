/*
 * Backs a numeric (double) variable with an RFC structure row, in which VALUE_NAME holds "NULL"
 * for a null value and VALUE_NUMBER holds the number otherwise. The setters write into that row
 * and raise VARIABLE_VALUE_CHANGE only when the stored value actually changes. addState hands the
 * same row to the outgoing simple-states table, and notifyNewState copies incoming fields back
 * into it before raising a change or cancel event. The display text comes from a number formatter
 * that is created on first use and then reused.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.application.variableprocessor;
	using dramevel.ip.bi.@base.application.variables;
	using dramevel.ip.bi.@base.service.formatter;
	
	
	[Implements(new string[] {
			"dramevel.ip.bi.base.application.variables.IDoubleVariable"})]
	public partial class ProviderNumberVariable : ProviderVariableBase, IDoubleVariable, IVariable, IObject, IInputEnabled
	{
		// Live row shared with the state tables, so writes here show up directly in what addState
		// appends; destroy sets it to null, after which any accessor that reads it fails.
		private IRfcStructure state;
		
		// Stays null until the first getDisplayString that has a non-null value.
		private INumberFormatterBase formatter;
		
		internal ProviderNumberVariable(IServiceBase serviceBase, ProviderVariableContainer variableContainer, IRfcStructure description, IRfcStructure state) : base(serviceBase, variableContainer, description)
		{
			this.state = state;
		}
		
		public virtual bool hasNullValue()
		{
			// Only the exact marker "NULL" counts as null; setValue clears the marker to an empty
			// string.
			return "NULL".Equals(state.getString("VALUE_NAME"));
		}
		
		public virtual double getValue()
		{
			// Callers must check hasNullValue first, because a null value has no number to return.
			if (hasNullValue())
			{
				throw new java.lang.UnsupportedOperationException("Variable has Null value");
			}
			return state.getDouble("VALUE_NUMBER");
		}
		
		public override bool isCompatible(IVariable variable)
		{
			return variable.getVariableType() == VariableType.DOUBLE;
		}
		
		public virtual void setNullValue()
		{
			if (!hasNullValue())
			{
				// If the value is already null, nothing is written and no duplicate event is
				// raised.
				state.set("VALUE_NAME", "NULL");
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
		}

		// hasNullValue is tested first, so getValue, which throws on null, is only reached for a
		// stored number; e.g. a NULL state with a new value of 3.0 writes 3.0 and raises one
		// event.
		public virtual void setValue(double value)
		{
			// No change event is raised when the value is already set.
			if (hasNullValue() || getValue() != value)
			{
				// The marker must be cleared, or hasNullValue would keep reporting null and the
				// new number would be hidden.
				state.set("VALUE_NAME", "");
				state.set("VALUE_NUMBER", value);
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
		}
		
		public virtual int getDecimalPlaces()
		{
			// Fixed precision, used as the formatter's maximum number of fraction digits.
			return 8;
		}
		
		public override VariableType getVariableType()
		{
			return VariableType.DOUBLE;
		}
		
		public override bool hasVariableSubType()
		{
			return true;
		}
		
		public override VariableSubType getVariableSubType()
		{
			return VariableSubType.FORMULA;
		}
		
		public override bool checkValue(bool noMessages)
		{
			return true;
		}
		
		// A processor wrapper is unwrapped first, and the cast to IDoubleVariable relies on
		// isCompatible having already required the DOUBLE type.
		public override void setValue(IVariable referenceVariable)
		{
			if (isCompatible(referenceVariable))
			{
				if (referenceVariable is IProcessorVariable)
				{
					referenceVariable = ((IProcessorVariable)referenceVariable).getVariable();
				}
				if (((IDoubleVariable)referenceVariable).hasNullValue())
				{
					setNullValue();
				}
				else
				{
					setValue(((IDoubleVariable)referenceVariable).getValue());
				}
			}
			else
			{
				throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid variable types");
			}
		}
		
		public override void destroy()
		{
			base.destroy();
			state = null;
		}
		
		protected internal override void addState(IRfcTable simpleStates, IRfcTable characteristicStates, IRfcTable selections)
		{
			simpleStates.appendRow(state);
		}
		
		protected internal override void notifyNewState(IRfcStructure simpleState, IRfcStructure characteristicState, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.SelectionAccessor selectionAccessor, bool forVariableCancel)
		{
			if (simpleState != null)
			{
				// A null incoming row keeps the current values, but the change or cancel event is
				// still raised.
				state.setCorrespondingFields(simpleState);
			}
			if (!forVariableCancel)
			{
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
			else
			{
				raiseEvent(IVariableProcessor.VARIABLE_VALUE_CANCELED);
			}
		}
		
		public override string getDisplayString()
		{
			if (hasNullValue())
			{
				return "";
			}
			if (formatter == null)
			{
				// The formatter is built once from the application settings with grouping on and
				// at most eight decimals, so 1234.5 gets a grouping separator and no padding
				// zeros.
				formatter = container.getApplication().getSettings().createNumberFormatter();
				formatter.setGroupingUsed(true);
				formatter.setMaximumFractionDigits(getDecimalPlaces());
			}
			return ((INumberFormatter)formatter).format(getValue());
		}
		
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}
	}
}
