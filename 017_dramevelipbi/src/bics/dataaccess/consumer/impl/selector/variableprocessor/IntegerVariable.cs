/*
 * Presents an integer-valued variable to the selector processor but keeps no value of its own:
 * every read and write of the number goes to the provider integer variable that setup takes from
 * the provider processor variable. Text from users or commands is parsed by a number formatter
 * built in setup, and outgoing text is formatted with the same formatter at zero fraction digits.
 * setup must run before any other member, because both fields stay null until then. Bad text is
 * reported through the processor's message manager instead of being thrown, but copying from an
 * incompatible variable throws.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using ikvm.runtime;
	using java;

	using dramevel.ip.bi.web.metadata.v070;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;

	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.application.variables;
    using dramevel.ip.bi.@base.application.exceptions;
	using dramevel.ip.bi.@base.application.variableprocessor;
	using dramevel.ip.bi.@base.parameter;
	using dramevel.ip.bi.@base.service.formatter;
	using dramevel.ip.bi.@base.service.xml;

	[Implements(new string[] {
		"dramevel.ip.bi.base.application.variables.IIntegerVariable",
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt"
	})]
	public class IntegerVariable : VariableBase, dramevel.ip.bi.@base.application.variables.IIntegerVariable, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt
	{
		// Holds the actual value and null state; every getter and setter below forwards here, so
		// wrappers set up on the same provider variable see the same number.
		private dramevel.ip.bi.@base.application.variables.IIntegerVariable providerIntegerVariable;

		// Created in setup from the application settings and fixed to zero fraction digits; it
		// formats output and parses integer input.
		private dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(181)]
		public virtual bool hasNullValue()
		{
			return providerIntegerVariable.hasNullValue();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(52)]
		public virtual long getValue()
		{
			return providerIntegerVariable.getValue();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 126, 107 })]
		public virtual void setNullValue()
		{
			providerIntegerVariable.setNullValue();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 7, 108 })]
		public virtual void setValue(long value)
		{
			providerIntegerVariable.setValue(value);
		}

		public override bool supportsStringInput()
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 174, 102 })]
		public IntegerVariable() : base()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 185, 104, 113, 123, 108, 108 })]
		public override void setup(IVariableProcessorBaseSelector processor, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase providerProcessorVariable)
		{
			base.setup(processor, providerProcessorVariable);
			// The cast assumes the provider variable is an integer variable; any other kind throws
			// an invalid cast exception here, before the formatter is created.
			providerIntegerVariable = (dramevel.ip.bi.@base.application.variables.IIntegerVariable) providerProcessorVariable.getVariable();
			numberFormatter = getProcessor().getApplication().getSettings().createNumberFormatter();
			// Minimum and maximum fraction digits are both zero, so formatted output has no
			// decimal part.
			numberFormatter.setMinimumFractionDigits(0);
			numberFormatter.setMaximumFractionDigits(0);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 12, 107, 166 })]
		public override string getDisplayString()
		{
			// A null value is shown as an empty string, which setInputString reads back as null,
			// so display text and input text round-trip.
			if (hasNullValue()) {
				return "";
			} else {
				return ((dramevel.ip.bi.@base.service.formatter.INumberFormatter) numberFormatter).format(getValue());
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 125, 163, 118 })]
		public override bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			// The flag goes to an int and back to a bool, so the value passed on is the same as
			// defaultState.
			int defaultStateFlag = defaultState ? 1 : 0;
			// Parsing is handed to a parser made by the factory for this session anchor; it reads
			// the DOM state into this variable and its result is returned unchanged.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser) dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
			return parser.parseIntegerVariable(this, domReader, defaultStateFlag != 0);
		}

		public override bool hasInputString()
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 37, 107, 166 })]
		public override string getInputString()
		{
			if (hasNullValue()) {
				return "";
			} else {
				return ((dramevel.ip.bi.@base.service.formatter.INumberFormatter) numberFormatter).format(getValue());
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 46, 113, 102, 226, 70, 127, 13, 134, 127, 24, 162, 119, 167 })]
		public override bool setInputString(string @string, bool autoCorrect)
		{
			// Null or empty text clears the value and counts as success; text of only spaces is
			// not empty and goes to the parser.
			if (null == @string || java.lang.String.instancehelper_length(@string) == 0) {
				setNullValue();
				return true;
			}
            long @long;
            try
            {
                // On a parse failure, an error naming the variable's text and the rejected input
                // is queued and false is returned, so the stored value stays as it was.
                @long = numberFormatter.parseInteger(@string);
            }
            catch (dramevel.ip.bi.@base.service.formatter.ParseException)
            {
                // Problems during the "parseInteger"
			    ((dramevel.ip.bi.@base.application.message.IMessageProducer) processor.getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle), "InvalidVariableValueFormat", new object[] {getText(), @string});
                return false;
            }
            // The provider is written only when the value is null now or the parsed number
            // differs; parsing 7 while 7 is stored just returns true.
            if (hasNullValue() || @long != getValue())
			{
				setValue(@long);
			}
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 70, 113, 194, 127, 13, 134, 162 })]
		public override bool validateInputString(string @string)
		{
			// Null or empty text counts as valid here, matching setInputString, which turns it
			// into a null value.
			if (null == @string || java.lang.String.instancehelper_length(@string) == 0) {
				return true;
			}
            try
            {
                numberFormatter.parseDouble(@string);
            }
            catch (dramevel.ip.bi.@base.service.formatter.ParseException)
            {
				return false;
            }
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 86, 136, 134, 107, 117, 127, 5, 145, 107, 135, 117, 177, 104, 127, 9, 98, 129, 255, 24, 73 })]
		public override bool processSetValueCommand(dramevel.ip.bi.@base.parameter.IParameterList variableValueParameterList)
		{
			// The base class gets the first chance; the formula branch runs only when the base
			// reports the command unhandled.
			int processed = base.processSetValueCommand(variableValueParameterList) ? 1 : 0;
			// The branch needs a variable type parameter whose value equals the formula-variable
			// name, ignoring case; supportsStringInput is always true in this class.
			if (processed == 0 && supportsStringInput() && variableValueParameterList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName()) && java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.FORMULA_VARIABLE.getName(), variableValueParameterList.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName()))) {
				dramevel.ip.bi.@base.parameter.IParameter variableType = variableValueParameterList.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName());
				if (variableType.hasChildren()) {
					dramevel.ip.bi.@base.parameter.IParameterList variableTypeChildren = variableType.getChildList();
					// The number sits in a child parameter under the variable type parameter,
					// named like the formula variable; if there are no children or no such child,
					// the method returns the base result.
					if (variableTypeChildren.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.FORMULA_VARIABLE.getName())) {
						string variableValue = variableTypeChildren.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.FORMULA_VARIABLE.getName());
                        
						try {
							// Java int rules apply, so "42" stores 42, while "3000000000" fails
							// even though the value is stored as a long; on failure an error is
							// queued and the method returns the base result, which is false here.
							int integer = java.lang.Integer.parseInt(variableValue);
                            setValue((long)integer);
							return true;
                        }
                        catch (java.lang.NumberFormatException)
                        {
						    ((dramevel.ip.bi.@base.application.message.IMessageProducer) processor.getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle), "InvalidVariableValueFormat", new object[] {getText(), variableValue});
						}
					}
				}
			}
			return processed != 0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 121, 104 })]
		protected internal override void applySampleValueInternal()
		{
			// A fixed sample value of 1 is written through the provider.
			setValue(1L);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 72, 108, 107, 173, 107, 103, 107, 102, 101, 204, 101, 149 })]
		public override void setValue(dramevel.ip.bi.@base.application.variables.IVariable referenceVariable)
		{
			// Incompatible references throw; a compatible reference that is a processor variable
			// is unwrapped to the variable it carries before the type check.
			if (isCompatible(referenceVariable)) {
				if (referenceVariable is dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) {
					referenceVariable = ((dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) referenceVariable).getVariable();
				}
				// A compatible reference that is still not an integer variable after unwrapping
				// leaves this value untouched; a null source is copied as null, not as a number.
				if (referenceVariable is dramevel.ip.bi.@base.application.variables.IIntegerVariable) {
					dramevel.ip.bi.@base.application.variables.IIntegerVariable @int = (dramevel.ip.bi.@base.application.variables.IIntegerVariable) referenceVariable;
					if (@int.hasNullValue()) {
						setNullValue();
					} else {
						setValue(@int.getValue());
					}
				}
			} else {
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Incompatible Variables"));
			}
		}
	}
}
