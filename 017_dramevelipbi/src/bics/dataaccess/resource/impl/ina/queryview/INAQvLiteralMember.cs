/*
 * Represents a literal value typed in for an info object as a query view characteristic member.
 * setValue stores a single presentation with its value; getValue returns that value only for the
 * same presentation and null for any other. Calendar-day input is normalized in setValue: eight
 * digits become a hyphenated form, which the INA converter then transforms using the info object's
 * current date format. The text field keeps a readable form, which getText may later reformat.
 * checkValue validates the stored value against the value type the info object reports for the
 * presentation, and on failure it can post an error through the query view's message manager.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::IKVM.Runtime;
	using global::ikvm.runtime;
	using global::java.lang;
	using global::java.text;
	using global::java.util;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
	using global::dramevel.ip.bi.@base.application.@base;
	using global::dramevel.ip.bi.@base.application.message;
	using global::dramevel.ip.bi.@base.application.service.@base;
/**
* Implementation of the IProviderQvCharacteristicMember interface using the INA framework.
*/

[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember"
	}
)]
public class INAQvLiteralMember : Object, IProviderLiteralMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderQvCharacteristicMemberBase, IProviderPresentationMemberSupport, IProviderAttributeMember
{
	// Source of the member value type, the current date and date-time formats, the display text
	// and the query view used for messages.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private INAInfoObject infoObject;

	// The one presentation the value belongs to; getValue compares against it by reference.
	private Presentation presentation;

	// Starts as the raw input; for calendar days it can become the hyphenated form or a
	// reformatted date set by getText.
	private string text;

	private string value;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 179, 104, 103 })]
	public INAQvLiteralMember(INAInfoObject infoObject)
	{
		this.infoObject = infoObject;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
		{
			6, 103, 103, 118, 102, 108, 159, 40, 108, 104,
			102, 103, 163, 103
		}
	)]
	public virtual void setValue(Presentation presentation, string value)
	{
		this.presentation = presentation;
		// text defaults to the raw input, so non-date values have identical text and value.
		text = value;
		if (infoObject.getMemberValueType(presentation) == ValueType.CALENDAR_DAY)
		{
			string pattern = "\\d\\d\\d\\d\\d\\d\\d\\d";
			// Eight digits are split as 4-2-2, e.g. "12345678" becomes "1234-56-78".
			if (String.instancehelper_matches(value, pattern))
			{
				value = new StringBuilder(String.valueOf(String.instancehelper_substring(value, 0, 4))).append("-").append(String.instancehelper_substring(value, 4, 6)).append("-")
					.append(String.instancehelper_substring(value, 6, 8))
					.ToString();
			}
			string currentDateFormat = infoObject.getCurrentDateFormat();
			// A null result leaves both value and text as they are; checkValue treats the same
			// null result as an invalid calendar day.
			string transformedValue = INAConverter.checkAndTransformDateFormat(value, currentDateFormat);
			if (transformedValue != null)
			{
				// text receives the hyphenated form, not the original eight digits, while value
				// receives the transformed result.
				text = value;
				value = transformedValue;
			}
		}
		this.value = value;
	}

	public virtual Presentation getPresentation()
	{
		return presentation;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(216)]
	public virtual bool isNotAssignedMember()
	{
		bool result;
		// getValue is non-null only for the stored presentation, so only that presentation's check
		// can match; e.g. presentation KEY with value "#" makes the member not assigned.
		if (getValue(Presentation.TEXT) == null || !String.instancehelper_equals(getValue(Presentation.TEXT), (object)"NOT_ASSIGNED"))
		{
			if (getValue(Presentation.DISPLAY_KEY) == null || !String.instancehelper_equals(getValue(Presentation.DISPLAY_KEY), (object)"#"))
			{
				if (getValue(Presentation.KEY) == null || !String.instancehelper_equals(getValue(Presentation.KEY), (object)"#"))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
		}
		else
		{
			result = true;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(223)]
	public virtual bool isEmptyMember()
	{
		bool result;
		// Same structure as isNotAssignedMember, but an empty text or "##" as key or display key
		// marks an empty member.
		if (getValue(Presentation.TEXT) == null || !String.instancehelper_equals(getValue(Presentation.TEXT), (object)""))
		{
			if (getValue(Presentation.DISPLAY_KEY) == null || !String.instancehelper_equals(getValue(Presentation.DISPLAY_KEY), (object)"##"))
			{
				if (getValue(Presentation.KEY) == null || !String.instancehelper_equals(getValue(Presentation.KEY), (object)"##"))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
		}
		else
		{
			result = true;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
		{
			159, 83, 131, 118, 130, 103, 139, 127, 12, 102,
			104, 130, 139, 127, 12, 102, 104, 130, 139, 123,
			104, 130, 107, 113, 104, 130, 107, 113, 104, 130,
			198
		}
	)]
	public virtual bool checkValue(bool raiseMessages)
	{
		// Not-assigned and empty members bypass all type checks and count as valid.
		if (isNotAssignedMember() || isEmptyMember())
		{
			return true;
		}
		// Value types other than the five tested below are accepted without any check.
		ValueType valueTypeAccordingToPresentation = getValueTypeAccordingToPresentation();
		if (valueTypeAccordingToPresentation == ValueType.DOUBLE)
		{
			try
			{
				Double.parseDouble(value);
			}
			catch (NumberFormatException)
			{
				notifyIncorrectValueType(raiseMessages, valueTypeAccordingToPresentation);
				return false;
			}
		}
		else if (valueTypeAccordingToPresentation == ValueType.INTEGER)
		{
			try
			{
				Integer.parseInt(value);
			}
			catch (NumberFormatException)
			{
				notifyIncorrectValueType(raiseMessages, valueTypeAccordingToPresentation);
				return false;
			}
		}
		else if (valueTypeAccordingToPresentation == ValueType.CALENDAR_DAY)
		{
			// The same conversion used in setValue decides validity: a null result means the value
			// does not fit the current date format.
			if (INAConverter.checkAndTransformDateFormat(value, infoObject.getCurrentDateFormat()) == null)
			{
				notifyIncorrectValueType(raiseMessages, valueTypeAccordingToPresentation);
				return false;
			}
		}
		else if (valueTypeAccordingToPresentation == ValueType.DATE_TIME)
		{
			if (!checkTimestamp(value))
			{
				notifyIncorrectValueType(raiseMessages, valueTypeAccordingToPresentation);
				return false;
			}
		}
		else if (valueTypeAccordingToPresentation == ValueType.TIME)
		{
			if (!checkTime(value))
			{
				notifyIncorrectValueType(raiseMessages, valueTypeAccordingToPresentation);
				return false;
			}
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(200)]
	public virtual ValueType getValueTypeAccordingToPresentation()
	{
		return infoObject.getMemberValueType(presentation);
	}

	public virtual string getValue(Presentation presentation)
	{
		string result;
		if (presentation == this.presentation)
		{
			result = value;
		}
		else
		{
			result = null;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 67, 99, 102, 159, 48 })]
	private void notifyIncorrectValueType(bool raiseMessages, ValueType valueType)
	{
		// With raiseMessages false the failure is only reported through checkValue's false result.
		// Otherwise an ERROR message is added, carrying the info object's text, the value and the
		// type name.
		if (raiseMessages)
		{
			((IMessageProducer)((BaseService)infoObject.getQueryView()).getMessageManagerBase()).addMessage(Level.ERROR, ClassLiteral<global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAValidationException>.Value, "INVALID_LITERAL_MEMBER_VALUE",
				new string[] { infoObject.getText(), value, valueType.getName() }
			);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 160, 170, 108, 108, 108, 130, 118, 103, 130, 127, 8, 102, 130 })]
	private bool checkTimestamp(string timestamp)
	{
		// Fixed formats are accepted first, e.g. "1234-12-12 10:20:30" and "1234-12-12 10:20:30.5"
		// both return true without using the configured format.
		bool matchesDefaultFormat = String.instancehelper_matches(timestamp, "\\d\\d\\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d");
		bool matchesDefaultFormatWithFraction = String.instancehelper_matches(timestamp, "\\d\\d\\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\\.\\d+");
		if (matchesDefaultFormat || matchesDefaultFormatWithFraction)
		{
			return true;
		}
		// Otherwise the value is parsed with the info object's date-time format in the US locale,
		// and non-lenient parsing rejects out-of-range fields. DateFormat.parse(String) reads from
		// the start and can succeed without consuming trailing text.
		SimpleDateFormat simpleDateFormat = new SimpleDateFormat(infoObject.getCurrentDateTimeFormat(), Locale.US);
		simpleDateFormat.setLenient(false);
		Date date;
		try
		{
			date = simpleDateFormat.parse(timestamp);
		}
		catch (ParseException)
		{
			return false;
		}
		if (date != null)
		{
			return true;
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(280)]
	private bool checkTime(string time)
	{
		// Checks only the digit shape HH:mm:ss, not the ranges, so "99:99:99" passes.
		return String.instancehelper_matches(time, "\\d\\d:\\d\\d:\\d\\d");
	}

	public virtual INAInfoObject getInfoObject()
	{
		return infoObject;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(79)]
	public virtual Date getDate()
	{
		// The typed getters here, including getBoolean below, throw; the literal is available only
		// as a string through getValue or getName.
		throw new UnsupportedOperationException();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(88)]
	public virtual double getDouble()
	{
		throw new UnsupportedOperationException();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(106)]
	public virtual int getInt()
	{
		throw new UnsupportedOperationException();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(111)]
	public virtual long getLong()
	{
		throw new UnsupportedOperationException();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(120)]
	public virtual long getTimeSpan()
	{
		throw new UnsupportedOperationException();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(129)]
	public virtual MemberType getType()
	{
		return MemberType.LITERAL_MEMBER;
	}

	public virtual string getAlternativeName()
	{
		return null;
	}

	public virtual string getName()
	{
		// Returns value, which for calendar days may be the converter-transformed form rather than
		// the user's input.
		return value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 106, 127, 18, 125, 102, 167 })]
	public virtual string getText()
	{
		// Reformats only while value and text are equal. Once a non-null result is stored in text,
		// the two differ and later calls return the stored text.
		if (infoObject.getMemberValueType(presentation) == ValueType.CALENDAR_DAY && String.instancehelper_equals(value, (object)text))
		{
			// Converts from the hyphenated form to the info object's current date format, with
			// false as the fourth argument.
			string transformedText = INAConverter.transformDate(value, "yyyy-MM-dd", infoObject.getCurrentDateFormat(), false);
			if (transformedText != null)
			{
				this.text = transformedText;
			}
		}
		return text;
	}

	public virtual bool hasAlternativeName()
	{
		bool result = false;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(180)]
	[NameSig("toString", "()Ljava.lang.String;")]
	public override string ToString()
	{
		return new StringBuilder("Literal member: ").append(value).ToString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(209)]
	public virtual string getValue(Presentation presentation, PresentationType presentationType)
	{
		// The presentation type is ignored; only the presentation decides the result.
		return getValue(presentation);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(229)]
	public virtual List getValues(Presentation presentation)
	{
		// A literal holds no value list, so every presentation yields an empty list.
		return Collections.emptyList();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(308)]
	public virtual bool getBoolean()
	{
		throw new UnsupportedOperationException();
	}

	// Bridge method that exposes getInfoObject under the provider interface's return type.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(1)]
	[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
	[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public virtual IProviderInfoObject getProviderInfoObject()
	{
		return getInfoObject();
	}

	// Explicit implementation that routes the interface call through the bridge method.
	[HideFromJava]
	IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
	{
		return getProviderInfoObject();
	}
}
}
