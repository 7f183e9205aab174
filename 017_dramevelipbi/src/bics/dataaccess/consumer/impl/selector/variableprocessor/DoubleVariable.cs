/*
 * Wraps a provider-side double variable: value, null state and decimal places are all read from
 * and written to that variable, and this class adds string display, input and validation on top.
 * setup must run before any other call, because it binds the provider variable and creates the
 * number formatter that every string method uses. Display and input strings are empty for a null
 * value and otherwise come from the formatter. Copying from another variable first unwraps
 * processor variables, then copies either the null state or the value.
 */
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.variables.IDoubleVariable",
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt"
	})]
	public partial class DoubleVariable : VariableBase, IDoubleVariable, IVariable, IObject, IInputEnabled, IProcessorVariableBaseInt, IProcessorVariableBase, IProcessorVariable, IVariableBase, IEventSourceBase, IEventSource, IStateDomReader, IStateDomWriter
	{
		// Holds the real value; assigned in setup, so every delegating accessor below needs setup
		// to have run first.
		private IDoubleVariable providerDoubleVariable;

		// Created in setup from the application settings; the same instance formats output and
		// parses input, so what is shown can be read back.
		private INumberFormatterBase numberFormatter;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(142)]
		public virtual int getDecimalPlaces()
		{
			return providerDoubleVariable.getDecimalPlaces();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(191)]
		public virtual bool hasNullValue()
		{
			return providerDoubleVariable.hasNullValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(58)]
		public virtual double getValue()
		{
			return providerDoubleVariable.getValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			18, 107, 166
		})]
		public override string getDisplayString()
		{
			// Checked first so a null value renders as an empty string instead of formatting
			// getValue().
			if (hasNullValue())
			{
				return "";
			}
			return ((INumberFormatter)numberFormatter).format(getValue());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 72, 107
		})]
		public virtual void setNullValue()
		{
			providerDoubleVariable.setNullValue();
		}

		public virtual void setValue(double value)
		{
			providerDoubleVariable.setValue(value);
		}

		public override bool supportsStringInput()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 174, 102
		})]
		public DoubleVariable()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 185, 104, 113, 123, 135, 103, 162,
			108, 108
		})]
		public override void setup(IVariableProcessorBaseSelector processor, IProcessorVariableBase providerProcessorVariable)
		{
			base.setup(processor, providerProcessorVariable);
			// A provider variable that is not an IDoubleVariable fails this cast with an
			// InvalidCastException.
			providerDoubleVariable = (IDoubleVariable)providerProcessorVariable.getVariable();
			numberFormatter = getProcessor().getApplication().getSettings().createNumberFormatter();
			// Read only after the provider variable is bound, since getDecimalPlaces delegates to
			// it.
			int decimalPlaces = getDecimalPlaces();
			// A negative count means no limit is given; the formatter then allows eight fraction
			// digits. With 2 decimal places, at most two fraction digits are shown.
			if (decimalPlaces < 0)
			{
				decimalPlaces = 8;
			}
			numberFormatter.setMaximumFractionDigits(decimalPlaces);
			// A minimum of zero drops trailing zeros, so with a maximum of 2 the value 3.0 is
			// formatted with no fraction digits.
			numberFormatter.setMinimumFractionDigits(0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 123, 99, 118
		})]
		public override bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// A parser is created for each call from the session anchor and fills this variable
			// from the DOM, returning its result.
			IStateDomParser bwStateDomParser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
			return bwStateDomParser.parseDoubleVariable(this, domReader, defaultState);
		}

		public override bool hasInputString()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			43, 107, 166
		})]
		public override string getInputString()
		{
			// Otherwise the input string is exactly the display string, so validateInputString
			// parses it with the same formatter.
			if (hasNullValue())
			{
				return "";
			}
			return getDisplayString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			76, 113, 194, 127, 13, 134, 162
		})]
		public override bool validateInputString(string @string)
		{
			// Null or empty text is accepted without parsing.
			if (@string == null || java.lang.String.instancehelper_length(@string) == 0)
			{
				return true;
			}
			try
			{
				// The parsed number is discarded; only whether parsing throws ParseException
				// matters, and other exceptions propagate.
				numberFormatter.parseDouble(@string);
			}
			catch (ParseException)
			{
				return false;
			}
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 67, 107
		})]
		protected internal override void applySampleValueInternal()
		{
			// The float literal widens to the double 1.0.
			setValue(1f);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 82, 108, 107, 173, 107, 103, 107,
			102, 101, 172, 101, 149
		})]
		public override void setValue(IVariable referenceVariable)
		{
			if (isCompatible(referenceVariable))
			{
				if (referenceVariable is IProcessorVariable)
				{
					// Unwrapping lets the type test below see the underlying variable rather than
					// its processor wrapper.
					referenceVariable = ((IProcessorVariable)referenceVariable).getVariable();
				}
				// A compatible variable that is not a double variable after unwrapping leaves this
				// one unchanged.
				if (referenceVariable is IDoubleVariable)
				{
					IDoubleVariable bwDoubleVariable = (IDoubleVariable)referenceVariable;
					if (bwDoubleVariable.hasNullValue())
					{
						// A null source is copied as the null state, not as a value.
						setNullValue();
					}
					else
					{
						setValue(bwDoubleVariable.getValue());
					}
				}
			}
			else
			{
				ApplicationProgramErrorException.cvh();
				// Incompatible variables are rejected with an exception rather than ignored.
				throw java.lang.Throwable.__unmap(new ApplicationProgramErrorException("Incompatible Variables"));
			}
		}
	}
}
