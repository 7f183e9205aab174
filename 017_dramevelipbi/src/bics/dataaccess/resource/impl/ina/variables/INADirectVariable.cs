/*
 * Holds a text-type query variable's value, either one string or a list of strings, with the mode
 * fixed by the definition's MultipleValues flag. The constructor loads default values from the
 * definition JSON. Changes made through setValue, through the list, or by date rewriting in
 * checkSingleValue raise VARIABLE_VALUE_CHANGE. checkValue validates the current values against
 * the value type, and getJSONObject writes them back under the same JSON keys the constructor
 * reads. storeSubmittedValue keeps a snapshot that haveValuesChangedSinceLastSubmit compares
 * against and restoreSubmittedValue rolls back to; single mode uses text and lastSubmittedValue,
 * multi mode uses values and lastSubmittedValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.variables.ITextVariable", "dramevel.ip.bi.base.event.IEventListener" })]
	internal sealed class INADirectVariable : INAVariable, dramevel.ip.bi.@base.application.variables.ITextVariable, dramevel.ip.bi.@base.@event.IEventListener
	{
		// Copies the named JSON array into the variable. In multi mode every element's ToString is
		// appended to values. In single mode only the first element becomes text and the others
		// are ignored. A missing key or an empty array leaves the state as it was.
		[LineNumberTable(new byte[] { 6, 108, 104, 108, 107, 103, 56, 173, 101, 242, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
		private void setDefaultValues(dramevel.ip.bi.bics.json.api.IJsonObject obj, string jsonParameterName)
		{
			if (obj.has(jsonParameterName))
			{
				dramevel.ip.bi.bics.json.api.IJsonArray jSONArray = obj.getJSONArray(jsonParameterName);
				if (jSONArray.length() > 0)
				{
					// values is created in the constructor only when multipleValues is true, so
					// this branch depends on that.
					if (multipleValues)
					{
						for (int i = 0; i < jSONArray.length(); i++)
						{
							values.add(jSONArray.get(i).ToString());
						}
					}
					else
					{
						text = jSONArray.get(0).ToString();
					}
				}
			}
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Ljava/lang/String;>;")]
		public dramevel.ip.bi.@base.application.@base.IModifiableList getValues()
		{
			return values;
		}

		public string getValue()
		{
			return text;
		}

		// Checks one value against the value type. INTEGER and DOUBLE values must parse, and
		// CALENDAR_DAY values must be accepted by checkAndTransformDateFormat under the
		// application's date mask. A failure adds a warning and returns false, while other value
		// types pass unchecked. For example, INTEGER "12a" makes parseInt throw, which gives a
		// warning and false.
		[LineNumberTable(new byte[] { 49, 144, 127, 7, 102, 103, 130, 98, 144, 127, 7, 102, 103, 130, 98, 112, 127, 1, 109, 102, 103, 98, 108, 103, 203 }), MethodImpl(MethodImplOptions.NoInlining)]
		private bool checkSingleValue(string value)
		{
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
			{
				try
				{
					java.lang.Integer.parseInt(value);
				}
				catch (java.lang.NumberFormatException)
				{
					addInvalidFormatMessage(value);
					return false;
				}
				return true;
			}
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE)
			{
				try
				{
					java.lang.Double.parseDouble(value);
				}
				catch (java.lang.NumberFormatException)
				{
					addInvalidFormatMessage(value);
					return false;
				}
				return true;
			}
			if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				string dateFormatMask = getVariable().getProcessor().getApplication().getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);
				string transformed = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.checkAndTransformDateFormat(value, dateFormatMask);
				if (transformed == null)
				{
					addInvalidFormatMessage(value);
					return false;
				}
				// In single mode a date accepted in another layout is rewritten to its transformed
				// form, and listeners are told because the stored value changed.
				if (!multipleValues && !java.lang.String.instancehelper_equals(transformed, value))
				{
					this.text = transformed;
					raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
				}
			}
			return true;
		}

		// Appends one value in the form the request needs: INTEGER and DOUBLE values as parsed
		// numbers, DATE_TIME values shifted by transformTimeStampToHANATimeZone using the
		// selector's format and timezone setting, and anything else as the plain string. An
		// unparsable number throws NumberFormatException here, because format errors are only
		// caught in checkValue.
		[LineNumberTable(new byte[] { 160, 72, 112, 112, 109, 101, 141, 117, 112, 158, 104, 101, 136 }), MethodImpl(MethodImplOptions.NoInlining)]
		private string fillArray(dramevel.ip.bi.bics.json.api.IJsonArray jsonArray, string value)
		{
			if (getValueType().isNumber())
			{
				if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)
				{
					jsonArray.put(java.lang.Integer.parseInt(value));
				}
				else
				{
					jsonArray.put(java.lang.Double.parseDouble(value));
				}
			}
			else if (getValueType().isDateTime())
			{
				if (getValueType() == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
				{
					value = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.transformTimeStampToHANATimeZone(value, selector.getCurrentDateTimeFormat(), selector.convertToLocalTimezone());
				}
				jsonArray.put(value);
			}
			else
			{
				jsonArray.put(value);
			}
			return value;
		}

		// Assigns only when the current text is null or differs, so setting an equal value raises
		// no event. A null argument is stored as an empty string.
		[LineNumberTable(new byte[] { 97, 124, 102, 103, 101, 139, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void setValue(string value)
		{
			if (getValue() == null || !java.lang.String.instancehelper_equals(getValue(), value))
			{
				if (value != null)
				{
					text = value;
				}
				else
				{
					text = "";
				}
				raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
		}

		// Registering for LIST_CHANGED lets any list edit reach onEvent and come out as
		// VARIABLE_VALUE_CHANGE. Numeric defaults are read before string defaults, so in single
		// mode a string default overwrites a numeric one.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal INADirectVariable(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView view, dramevel.ip.bi.bics.json.api.IJsonObject definition)
			: base(view, definition)
		{
			text = "";
			lastSubmittedValues = new global::java.util.ArrayList();
			multipleValues = definition.getBoolean("MultipleValues");
			if (multipleValues)
			{
				values = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				((dramevel.ip.bi.@base.@event.IEventSource)values).registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED, this);
			}
			setDefaultValues(definition, "SimpleNumericValues");
			setDefaultValues(definition, "SimpleStringValues");
		}

		// A mandatory variable with no value returns false without adding a message. After that,
		// non-empty values are format-checked. In multi mode the loop stops at the first bad
		// value, so later bad values get no warning.
		[LineNumberTable(new byte[] { 23, 107, 107, 123, 162, 123, 226, 69, 127, 7, 143, 127, 7, 125, 108, 2, 232, 70 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool checkValue(bool throwInvalidParameterException)
		{
			if (isMandatory())
			{
				if (multipleValues)
				{
					if (getValues() == null || ((java.util.List)getValues()).isEmpty())
					{
						return false;
					}
				}
				else if (getValue() == null || java.lang.String.instancehelper_isEmpty(getValue()))
				{
					return false;
				}
			}
			if (!multipleValues && getValue() != null && !java.lang.String.instancehelper_isEmpty(getValue()))
			{
				return checkSingleValue(getValue());
			}
			if (multipleValues && getValues() != null && !((java.util.List)getValues()).isEmpty())
			{
				global::java.util.Iterator iterator = ((java.util.List)getValues()).iterator();
				while (iterator.hasNext())
				{
					string value = (string)iterator.next();
					if (!checkSingleValue(value))
					{
						return false;
					}
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(137)]
		public override dramevel.ip.bi.@base.application.variables.VariableType getVariableType()
		{
			return dramevel.ip.bi.@base.application.variables.VariableType.TEXT;
		}

		public int getMaxLength()
		{
			return -1;
		}

		public override bool supportsValueHelp()
		{
			return false;
		}

		[Modifiers(Modifiers.Private), LineNumberTable(new byte[]
		{
			81, 113, 127, 14
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private void addInvalidFormatMessage(string newValue)
		{
			// Posts a WARNING with key INVALID_FORMAT_INA, using the variable's technical name and
			// the rejected value as its parameters.
			dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = selector.getApplication().getMessageManagerBase();
			((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "INVALID_FORMAT_INA", new object[]
			{
				getTechnicalName(),
				newValue
			});
		}

		// Adds the values to the base JSON under SimpleNumericValues for number types, or under
		// SimpleStringValues otherwise. These are the keys the constructor reads. An empty list or
		// empty text leaves both keys out.
		[LineNumberTable(new byte[]
		{
			119, 103, 102, 107, 123, 125, 41, 168, 159, 8, 
			117, 110, 159, 8
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject()
		{
			dramevel.ip.bi.bics.json.api.IJsonObject jSONObject = base.getJSONObject();
			dramevel.ip.bi.bics.json.api.IJsonArray jSONArray = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			if (multipleValues)
			{
				if (getValues() != null && !((java.util.List)getValues()).isEmpty())
				{
					global::java.util.Iterator iterator = ((java.util.List)getValues()).iterator();
					while (iterator.hasNext())
					{
						string newValue = (string)iterator.next();
						fillArray(jSONArray, newValue);
					}
					jSONObject.put(getValueType().isNumber() ? "SimpleNumericValues" : "SimpleStringValues", jSONArray);
				}
			}
			else if (!java.lang.String.instancehelper_isEmpty(text))
			{
				fillArray(jSONArray, text);
				jSONObject.put(getValueType().isNumber() ? "SimpleNumericValues" : "SimpleStringValues", jSONArray);
			}
			return jSONObject;
		}

		// Copies the list's contents into a separate list, so later edits to values do not change
		// the snapshot.
		[LineNumberTable(new byte[]
		{
			160, 91, 107, 107, 114, 101, 140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override void storeSubmittedValue()
		{
			if (multipleValues)
			{
				lastSubmittedValues.clear();
				lastSubmittedValues.addAll((java.util.Collection)values);
				return;
			}
			lastSubmittedValue = text;
		}

		// Single mode goes through setValue, so an event is raised only if the restored value
		// differs from the current text.
		[LineNumberTable(new byte[]
		{
			160, 101, 107, 107, 114, 101, 140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override void restoreSubmittedValue()
		{
			if (multipleValues)
			{
				getValues().clear();
				((java.util.List)getValues()).addAll(lastSubmittedValues);
				return;
			}
			setValue(lastSubmittedValue);
		}

		// Compares the lists element by element, so order matters: [a, b] against a snapshot of
		// [b, a] counts as changed. In single mode the comparison uses String equals on text.
		[LineNumberTable(new byte[]
		{
			160, 111, 107, 123, 130, 103, 127, 8, 2, 242, 
			69, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool haveValuesChangedSinceLastSubmit()
		{
			if (multipleValues)
			{
				if (((java.util.List)values).size() != lastSubmittedValues.size())
				{
					return true;
				}
				for (int i = 0; i < ((java.util.List)values).size(); i++)
				{
					if (!java.lang.String.instancehelper_equals((string)((java.util.List)values).get(i), lastSubmittedValues.get(i)))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return !java.lang.String.instancehelper_equals(text, lastSubmittedValue);
			}
		}

		// The cast throws InvalidCastException if source is another INAVariable subtype. Single
		// mode uses setValue, so an event is raised only when the copied text differs.
		[LineNumberTable(new byte[]
		{
			160, 128, 107, 107, 119, 101, 145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override void copyContent(INAVariable source)
		{
			if (multipleValues)
			{
				getValues().clear();
				((java.util.List)getValues()).addAll((java.util.Collection)((INADirectVariable)source).getValues());
				return;
			}
			setValue(((INADirectVariable)source).getValue());
		}

		public bool supportsMultipleValues()
		{
			return multipleValues;
		}

		[LineNumberTable(new byte[]
		{
			160, 148, 112, 139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public void onEvent(dramevel.ip.bi.@base.@event.IEvent evt)
		{
			// Turns LIST_CHANGED from the values list into this variable's VARIABLE_VALUE_CHANGE
			// and ignores every other event type.
			if (evt.getType() == dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED)
			{
				raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
			}
		}

		// Set to empty in the constructor and never assigned null afterwards, because setValue
		// maps null to an empty string.
		private string text;

		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.util.List lastSubmittedValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool multipleValues;

		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Ljava/lang/String;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableList values;

		// Null until the first storeSubmittedValue, so before then any text compares as changed.
		private string lastSubmittedValue;
	}
}
