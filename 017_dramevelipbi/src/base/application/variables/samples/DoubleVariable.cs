/*
 * Stores a double variable whose empty state is a separate flag, not a special number. Setters act
 * only when the value or flag really changes, and each change raises the value-change event
 * through the base Variable. Display and input text both go through the number formatter, and an
 * empty input string counts as valid. State goes to and from a DOM node as a "value" attribute,
 * where "NULL" marks an empty variable. readStateFromDom reports whether reading changed anything.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.variables.samples
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.variables.IDoubleVariable"
	})]
	public partial class DoubleVariable : Variable, IDoubleVariable, IVariable, IObject, IInputEnabled
	{
		public virtual bool hasNullValue()
		{
			return this.nullValue;
		}

		[LineNumberTable(new byte[]
		{
			160,
			82,
			107,
			144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getValue()
		{
			// Reading an empty variable throws rather than return the number left behind, so
			// callers check hasNullValue first.
			if (this.nullValue)
			{
				throw Throwable.__unmap(new UnsupportedOperationException("Variable has null value"));
			}
			return this.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			147,
			107,
			103,
			134
		})]
		public virtual void setNullValue()
		{
			// Only a change from having a value to empty raises the change event, and repeated
			// calls do nothing. The stored number is kept but is hidden by the flag.
			if (!this.nullValue)
			{
				this.nullValue = true;
				this.raiseChanged();
			}
		}

		[LineNumberTable(131)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isCompatible(IVariable variable)
		{
			// Compatibility depends only on the other variable's declared type being DOUBLE. The
			// cast in setValue then relies on that.
			return variable.getVariableType() == VariableType.DOUBLE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			123,
			163,
			118,
			102,
			159,
			25,
			130
		})]
		public override bool checkValue(bool noMessages)
		{
			int quiet = noMessages ? 1 : 0;
			// Only a mandatory empty variable fails, while an optional empty one or any stored
			// number passes. When messages are allowed, an ERROR keyed "MissingValueVariable" with
			// this variable's text goes to the processor's message manager.
			if (this.isMandatory() && this.hasNullValue())
			{
				if (quiet == 0)
				{
					((IMessageProducer)this.processor.getMessageManager()).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(Variable).TypeHandle), "MissingValueVariable", new object[]
					{
						this.getText()
					});
				}
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			43,
			107,
			134
		})]
		public override string getDisplayString()
		{
			// An empty variable shows as an empty string, which also avoids the exception getValue
			// would throw.
			if (this.nullValue)
			{
				return "";
			}
			INumberFormatter numberFormatter = (INumberFormatter)this.numberFormatter;
			double value = this.getValue();
			return numberFormatter.format(value);
		}

		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		public override bool hasInputString()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			70,
			107,
			134
		})]
		public override string getInputString()
		{
			// Formats exactly like getDisplayString, so for any value the input text and the
			// display text match.
			if (this.nullValue)
			{
				return "";
			}
			INumberFormatter numberFormatter = (INumberFormatter)this.numberFormatter;
			double value = this.getValue();
			return numberFormatter.format(value);
		}

		[LineNumberTable(new byte[]
		{
			107,
			108,
			107,
			141,
			103,
			107,
			102,
			101,
			172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setValue(IVariable referenceVariable)
		{
			// A processor variable is unwrapped to its inner variable before the cast, so wrapped
			// DOUBLE variables can be copied too. The copy goes through this object's own setters,
			// so an event is raised only if the empty flag or the number actually differs.
			if (this.isCompatible(referenceVariable))
			{
				if (referenceVariable is IProcessorVariable)
				{
					referenceVariable = ((IProcessorVariable)referenceVariable).getVariable();
				}
				IDoubleVariable doubleVariable = (IDoubleVariable)referenceVariable;
				if (doubleVariable.hasNullValue())
				{
					this.setNullValue();
				}
				else
				{
					this.setValue(doubleVariable.getValue());
				}
				return;
			}
			// An incompatible type is treated as a programming error, and the hint carries the
			// offending variable type.
			throw Throwable.__unmap(new ApplicationProgramErrorException(new StringBuilder().append("Incompatible variables: ").append(referenceVariable.getVariableType().ToString()).ToString()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			127,
			107,
			144,
			113
		})]
		protected internal override void writeStateIntoDomContent(IDomWriter domWriter, long mode)
		{
			// "NULL" is the text marker readStateFromDom checks for; a value is written as a
			// double attribute.
			if (this.hasNullValue())
			{
				domWriter.addNodeAttribute("value", "NULL");
			}
			else
			{
				domWriter.addNodeAttribute("value", this.getValue());
			}
		}

		public virtual int getDecimalPlaces()
		{
			return this.decimalPlaces;
		}

		[LineNumberTable(new byte[]
		{
			160,
			130,
			113,
			162,
			127,
			13,
			134,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool validateInputString(string stringValue)
		{
			// Null or empty text is valid because it stands for an empty variable. Any other text
			// is valid exactly when the formatter can parse it, and the parsed number is thrown
			// away.
			if (stringValue == null || String.instancehelper_length(stringValue) == 0)
			{
				return true;
			}
			try
			{
				this.numberFormatter.parseDouble(stringValue);
			}
			catch (ParseException)
			{
				return false;
			}
			return true;
		}

		public virtual void setValue(double value)
		{
			// Changing from empty to a value raises a change even when the stored number already
			// matches.
			if (this.value != value || this.hasNullValue())
			{
				this.nullValue = false;
				this.value = value;
				this.raiseChanged();
			}
		}

		public override bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// "NULL" is the marker that writeStateIntoDomContent writes for an empty variable.
			if (java.lang.String.instancehelper_equals("NULL", domReader.getAttributeString("value")))
			{
				this.setNullValue();
				return true;
			}
			double attributeValue = domReader.getAttributeDouble("value");
			// Returns true only when the state changes: an empty variable always takes the
			// attribute value, otherwise only a different number is applied. Example: stored 2.5
			// and attribute 2.5 gives false with no event, while attribute 3.0 stores it, raises
			// one event and returns true.
			if (this.hasNullValue() || attributeValue != this.getValue())
			{
				this.setValue(attributeValue);
				return true;
			}
			return false;
		}

		// When true the variable is empty, and value still holds its last number, which getValue
		// refuses to return.
		private bool nullValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int decimalPlaces;

		// Parses input text; cast to INumberFormatter for formatting display and input strings.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INumberFormatterBase numberFormatter;

		// Supplies the message manager that checkValue reports missing mandatory values to.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IVariableProcessor processor;

		private double value;
	}
}
