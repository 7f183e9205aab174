/*
 * Holds a whole-number variable value that can also be explicitly empty, keeping that empty state
 * separate from the stored number. Values arrive directly, from text, from another compatible
 * variable or from a DOM attribute, and every path ends in setValue or setNullValue, which raise a
 * change notification only when something actually changes. Text is parsed and formatted through
 * the number formatter, and parse errors are reported through the processor's message manager.
 * writeStateIntoDomContent and readStateFromDom share the literal NULL to round-trip the empty
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.variables.samples
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.variables.IIntegerVariable" })]
	public class IntegerVariable : Variable, IIntegerVariable, IVariable, IObject, IInputEnabled
	{
        // When true the variable is empty; whatever number is still in value is ignored, and
        // getValue throws rather than return it.
        private bool nullValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IVariableProcessor processor;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INumberFormatterBase numberFormatter;

		private long value;

		public virtual bool hasNullValue()
		{
			return nullValue;
		}

		[LineNumberTable(new byte[] { 160, 105, 107, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getValue()
		{
			if (nullValue)
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Variable has null value"));
			}
			return value;
		}

		[LineNumberTable(new byte[] { 160, 128, 107, 103, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNullValue()
		{
			// An already empty variable is left alone, so no second change event is raised.
			if (!nullValue)
			{
				nullValue = true;
				raiseChanged();
			}
		}

		[LineNumberTable(new byte[] { 160, 116, 119, 103, 103, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(long value)
		{
			// The empty check is needed because setNullValue leaves the old number in place: with
			// value 5 made empty, setValue(5) must still clear the empty flag and notify, even
			// though the numbers are equal.
			if (this.value != value || hasNullValue())
			{
				nullValue = false;
				this.value = value;
				raiseChanged();
			}
		}

		[LineNumberTable(new byte[] { 127, 112, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isCompatible(IVariable variable)
		{
			if (variable.getVariableType() == VariableType.INTEGER)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 159, 128, 99, 118, 102, 159, 25, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool checkValue(bool noMessages)
		{
			int quiet = noMessages ? 1 : 0;
			// Only a mandatory variable with no value fails; an optional empty variable and any
			// non-empty value pass. With noMessages set the check stays silent and only returns
			// the result.
			if (isMandatory() && hasNullValue())
			{
				if (quiet == 0)
				{
					((IMessageProducer)(IMessageManagerBase)(object)processor.getMessageManager()).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(Variable).TypeHandle), "MissingValueVariable", new object[] { getText() });
				}
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[] { 21, 107, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDisplayString()
		{
			if (nullValue)
			{
				return "";
			}
			return ((INumberFormatter)numberFormatter).format(getValue());
		}

		[LineNumberTable(new byte[] { 33, 122, 102, 130, 108, 108, 103, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// This path reports true even when the variable was already empty.
			if (java.lang.String.instancehelper_equals("NULL", domReader.getAttributeString("value")))
			{
				setNullValue();
				return true;
			}
			long attributeInt = domReader.getAttributeInt("value");
			// hasNullValue is tested first so that getValue, which throws on an empty variable, is
			// never reached in that case; the return value tells whether the state changed.
			if (hasNullValue() || attributeInt != getValue())
			{
				setValue(attributeInt);
				return true;
			}
			return false;
		}

		public override bool supportsStringInput()
		{
			return true;
		}

		public override bool hasInputString()
		{
			return true;
		}

		[LineNumberTable(new byte[] { 66, 107, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getInputString()
		{
			if (nullValue)
			{
				return "";
			}
			return ((INumberFormatter)numberFormatter).format(getValue());
		}

		[LineNumberTable(new byte[]
		{
			77, 113, 102, 226, 69, 127, 13, 134, 127, 29,
			130, 119, 103, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool setInputString(string string0)
		{
			// Empty or missing text means no value, and is reported as accepted.
			if (string0 == null || java.lang.String.instancehelper_length(string0) == 0)
			{
				setNullValue();
				return true;
			}
			long parsed;
			try
            {
				parsed = numberFormatter.parseInteger(string0);
            }
            catch (ParseException)
			{
				((IMessageProducer)(IMessageManagerBase)(object)processor.getMessageManager()).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(Variable).TypeHandle), "InvalidVariableValueFormat", new object[] { string0, getText() });
				// Text the formatter cannot parse leaves the variable unchanged and adds an error
				// message naming the text and the variable.
				return false;
			}
			// Returns true only when the variable was empty or the parsed number differs; entering
			// 7 while the value is already 7 returns false.
			if (hasNullValue() || parsed != getValue())
			{
				setValue(parsed);
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			102, 113, 162, 127, 13, 134, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool validateInputString(string string0)
		{
			// Applies the same acceptance rule as setInputString without changing state or adding
			// messages.
			if (string0 == null || java.lang.String.instancehelper_length(string0) == 0)
			{
				return true;
			}
			try
			{
				numberFormatter.parseInteger(string0);
			}
			catch (ParseException)
			{
				return false;
			}
			return true;
		}

		[LineNumberTable((ushort)169)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
		}

		[LineNumberTable(new byte[]
		{
			160, 74, 108, 107, 141, 103, 107, 102, 101, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setValue(IVariable referenceVariable)
		{
			// Compatibility is judged on the reference variable as passed, before any processor
			// wrapper is unwrapped.
			if (isCompatible(referenceVariable))
			{
				if (referenceVariable is IProcessorVariable)
				{
					// A processor variable wraps the actual variable, whose value is copied
					// instead.
					referenceVariable = ((IProcessorVariable)(object)referenceVariable).getVariable();
				}
				IIntegerVariable integerVariable = (IIntegerVariable)(object)referenceVariable;
				if (integerVariable.hasNullValue())
				{
					setNullValue();
				}
				else
				{
					setValue(integerVariable.getValue());
				}
				return;
			}
			dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException.cvh();
			// Any non-integer reference is rejected with an exception naming its variable type.
			throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new java.lang.StringBuilder().append("Incompatible variables: ").append(((dramevel.ip.bi.@base.constants.Constant)referenceVariable.getVariableType()).ToString()).ToString()));
		}

		[LineNumberTable(new byte[] { 160, 94, 107, 144, 113 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void writeStateIntoDomContent(IDomWriter domWriter, long mode)
		{
			if (hasNullValue())
			{
				domWriter.addNodeAttribute("value", "NULL");
			}
			else
			{
				domWriter.addNodeAttribute("value", getValue());
			}
		}
    }
}
