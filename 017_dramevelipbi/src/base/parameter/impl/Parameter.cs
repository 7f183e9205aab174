using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util;

using java;
using java.io;
using java.lang;
using java.text;
using java.util;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.parameter.impl
{
	/// <summary>
	/// Holds a validated name, a string value, a modification type, a path flag and an optional
	/// child list. It also acts as a list entry that holds only itself at index 0. Typed values
	/// (int, double, bool) are stored as strings and parsed again on each read.
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.base.parameter.IParameter", "dramevel.ip.bi.base.parameter.IParamterListEntry"})] 
	public class Parameter : Object, IParameter, IParamterListEntry
	{

		// Stored in the form returned by isAllowedName, that is upper-cased and free of the
		// forbidden separators and markers. The exception is createWithoutChecking, which takes
		// the name of an existing parameter as is.
		private string name;
		// May be null; hasValue, canonicalize and isEqual all treat null as "no value".
		private string value;
		// Not null after construction: constructors replace null with MERGE, and
		// setModificationType rejects null.
		private ModificationType modificationType;
		private bool pathValue;
		// Once true, setValue, setModificationType and setChildList throw
		// UnsupportedOperationException until setModifiable clears it.
		private bool unmodifiable;
		// Null until first requested; getChildList creates it lazily, while hasChildren and
		// getNumberOfChildren check for null themselves so they don't create it.
		private IParameterList childList;
		// Opaque slot for callers; copy and canonicalize do not carry it over, and isEqual does
		// not compare it.
		private object processingContext;

		// NAME_VALUE_SEPARATOR, URL_CHILD_SEPARATOR and PROPERTY_CHILD_SEPARATOR may not appear
		// anywhere in a name; the three modification markers and PROPERTY_PATH_MARKER may not end
		// one.
		public const string NAME_VALUE_SEPARATOR = "=";
		// A name ending in this separator followed by an optional minus and at least one digit is
		// rejected by checkIndex; INDEX_SEPARATOR_LENGTH matches its length.
		public const string INDEX_SEPARATOR = "_";

		public const int INDEX_SEPARATOR_LENGTH = 1;
		public const string URL_CHILD_SEPARATOR = "-";
		public const string PROPERTY_CHILD_SEPARATOR = ".";
		public const string PROPERTY_MODIFICATION_TYPE_DELETE_MARKER = "~";
		public const string PROPERTY_MODIFICATION_TYPE_DELETE_IF_NOT_EQUAL_MARKER = "!";
		public const string PROPERTY_MODIFICATION_TYPE_DELETE_IF_COMMAND_TYPE_NOT_EQUAL_MARKER = "+";
		public const string PROPERTY_PATH_MARKER = "*";

		private const string PARAMETER_VALUE_TRUE = "true";
		private const string PARAMETER_VALUE_FALSE = "false";
		// booleanToAbapString writes "X" and "". The readers compare lower-cased input against
		// "x", so they accept both "X" and "x".
		private const string PARAMETER_VALUE_ABAP_TRUE = "X";
		private const string PARAMETER_VALUE_ABAP_TRUE_LOWER_CASE = "x";
		private const string PARAMETER_VALUE_ABAP_FALSE = "";

		// The typed overloads all funnel into the four-argument constructor, so every name goes
		// through isAllowedName and every value is stored as a string; none of them sets the path
		// flag.
		[LineNumberTable(new byte[] { 83, 110 })]
		public Parameter(string name, string value)
			: this(name, value, ModificationType.MERGE, false)
		{
		}

		[LineNumberTable(new byte[] { 160, 226, 109 })]
		public Parameter(string name, int value)
			: this(name, value, ModificationType.MERGE)
		{
		}

		// Reports whether stringToBoolean would succeed: case-insensitive "true", "false" or "x",
		// or a string that trims to empty. For example "TRUE" and "   " qualify, but "  true  "
		// does not, because only the empty-string check uses the trimmed value.
		[LineNumberTable(new byte[] { 161, 119, 102, 162, 172, 112, 194, 112, 194,
			112, 194, 103, 112, 162})]
		public static bool isBoolean(string value)
		{
			if (value == null)
			{
				return false;
			}
			
			// Locale.ENGLISH keeps lower-casing independent of the default locale, so "TRUE"
			// becomes "true" on every system.
			string lValue = String.instancehelper_toLowerCase(value, Locale.ENGLISH);
			if (String.instancehelper_equals(PARAMETER_VALUE_TRUE, lValue))
			{
				return true;
			}
			if (String.instancehelper_equals(PARAMETER_VALUE_FALSE, lValue))
			{
				return true;
			}
			if (String.instancehelper_equals(PARAMETER_VALUE_ABAP_TRUE_LOWER_CASE, lValue))
			{
				return true;
			}
			string trimmedLValue = String.instancehelper_trim(lValue);
			if (String.instancehelper_equals(PARAMETER_VALUE_ABAP_FALSE, trimmedLValue))
			{
				return true;
			}
			return false;
		}

		// Accepts the same forms as isBoolean: "true" and "x" give true, "false" and blank give
		// false. Anything else, including null, throws ParameterException with key Parameter_0003
		// and the raw value.
		[LineNumberTable(new byte[] { 162, 28, 102, 191, 10, 172, 112, 194, 112,
			194, 112, 194, 103, 112, 162})]
		public static bool stringToBoolean(string value)
		{
			if (value == null)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0003", new object[] { value }));
			}
			string lValue = String.instancehelper_toLowerCase(value, Locale.ENGLISH);
			if (String.instancehelper_equals(PARAMETER_VALUE_TRUE, lValue))
			{
				return true;
			}
			if (String.instancehelper_equals(PARAMETER_VALUE_FALSE, lValue))
			{
				return false;
			}
			if (String.instancehelper_equals(PARAMETER_VALUE_ABAP_TRUE_LOWER_CASE, lValue))
			{
				return true;
			}
			string trimmedLValue = String.instancehelper_trim(lValue);
			if (String.instancehelper_equals(PARAMETER_VALUE_ABAP_FALSE, trimmedLValue))
			{
				return false;
			}
			throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0003", new object[] { value }));
		}

		// Reverses setUnmodifiable for this parameter and, when the child list is a ParameterList,
		// for that list too; returns this for chaining.
		[LineNumberTable(new byte[] { 160, 137, 139, 162, 167, 112, 177 })]
		public virtual Parameter setModifiable()
		{
			if (!unmodifiable)
			{
				return this;
			}
			unmodifiable = false;
			// The shared empty list handed out by getChildList while unmodifiable must not be
			// kept, so it is dropped; getChildList then creates a fresh ParameterList on next
			// access.
			if (childList == ParameterFactory.EMPTY_PARAMETER_LIST)
			{
				childList = null;
			}
			ParameterList parameterList = (childList as ParameterList);
			if (parameterList != null)
			{
				parameterList.setModifiable();
			}
			return this;
		}

		// Passes name, value, type and path flag through the validating constructor, so the name
		// is checked and upper-cased again.
		[LineNumberTable(new byte[] { 161, 36, 127, 1, 108 })]
		internal Parameter(IParameter parameter)
			: this(parameter.getName(), parameter.getValue(), parameter.getModificationType(), parameter.isPathValue())
		{
			// Takes the source's child list object itself, so afterwards both parameters refer to
			// the same list.
			childList = parameter.getChildList();
		}

		// Transfers every indexed parameter from listEntry into the target and returns the final
		// target. The result of each set call is kept because set may return a different entry
		// object than the one it was called on.
		[LineNumberTable(new byte[] { 163, 255, 103, 113, 106, 12, 200 })]
		internal static IParamterListEntry copyEntries(IParamterListEntry listEntry, IParamterListEntry iParamterListEntry)
		{
			int[] indexes = listEntry.getIndexes();
			for (int i = 0; i < indexes.Length; i++)
			{
				int index = indexes[i];
				IParameter parameter = listEntry.get(index);
				iParamterListEntry = iParamterListEntry.set(parameter, index);
			}
			return iParamterListEntry;
		}

		// Rejects a null name with Parameter_0001, then validates and normalizes the name through
		// isAllowedName with exceptions enabled. A null modification type defaults to MERGE. The
		// new parameter is modifiable and has no child list.
		[LineNumberTable(new byte[] { 159, 106, 67, 104, 102, 223, 0, 136, 135,
			135, 102, 107, 101, 167, 103})]
		public Parameter(string name, string value, ModificationType modificationType, bool isPathValue)
		{
			if (name == null)
			{
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0001"));
			}
			string id = isAllowedName(name, true);
			this.name = id;
			this.value = value;
			if (modificationType == null)
			{
				this.modificationType = ModificationType.MERGE;
			}
			else
			{
				this.modificationType = modificationType;
			}
			pathValue = isPathValue;
		}

		[LineNumberTable(new byte[] { 160, 237, 111 })]
		public Parameter(string name, int value, ModificationType modificationType)
			: this(name, intToString(value), modificationType, false)
		{
		}

		public Parameter(string name, bool value)
			: this(name, value, ModificationType.MERGE)
		{
		}

		public Parameter(string name, bool value, ModificationType modificationType)
			: this(name, booleanToString(value), modificationType, false)
		{
		}

		public Parameter(string name, double value)
			: this(name, value, ModificationType.MERGE)
		{
		}

		public Parameter(string name, double value, ModificationType modificationType)
			: this(name, Double.ToString(value), modificationType, false)
		{
		}

		// True when forbidden occurs anywhere in name.
		[LineNumberTable(new byte[] { 160, 211, 109, 162 })]
		public static bool checkExistence(string name, string forbidden)
		{
			if (String.instancehelper_indexOf(name, forbidden) != -1)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 160, 196, 108, 162 })]
		public static bool checkEnding(string name, string forbidden)
		{
			if (String.instancehelper_endsWith(name, forbidden))
			{
				return true;
			}
			return false;
		}

		// True when the text after the last "_" is an integer per isInt. For example "A_12" gives
		// true, while "A_" (nothing after the separator) and "A_1B" give false.
		[LineNumberTable(new byte[] { 160, 159, 108, 103, 226, 69, 110, 162 })]
		public static bool checkIndex(string name)
		{
			int separatorIndex = String.instancehelper_lastIndexOf(name, INDEX_SEPARATOR);
			if (separatorIndex == -1)
			{
				return false;
			}
			if (isInt(name, separatorIndex + 1))
			{
				return true;
			}
			return false;
		}

		// Unlike the two-argument overload, null is not checked first; Integer.parseInt throws
		// NumberFormatException for it, so null is also reported as Parameter_0004.
		[LineNumberTable(new byte[] { 161, 187, 127, 15, 129 })]
		public static int stringToInt(string value)
		{
			try
			{
				int result = Integer.parseInt(value);
				return result;
			}
			catch (NumberFormatException)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0004", new object[] { value }));
			}
		}

		// Checks that value, from startIndex on, is an optional leading minus followed by at least
		// one digit. There is no range check, so "99999999999" passes here even though it does not
		// fit an int.
		[LineNumberTable(new byte[] { 161, 59, 102, 194, 103, 135, 194, 110, 133,
			135, 194, 103, 113, 2, 232, 71})]
		public static bool isInt(string value, int startIndex)
		{
			if (value == null)
			{
				return false;
			}
			int length = String.instancehelper_length(value);
			// An empty tail and a lone "-" are both rejected, so a string with no digits never
			// counts as an int.
			if (length == startIndex)
			{
				return false;
			}
			if (String.instancehelper_charAt(value, startIndex) == '-')
			{
				startIndex++;
				if (length == startIndex)
				{
					return false;
				}
			}
			for (int i = startIndex; i < length; i++)
			{
				if (!Character.isDigit(String.instancehelper_charAt(value, i)))
				{
					return false;
				}
			}
			return true;
		}

		// Upper-cases the name and tests it against each forbidden separator and ending in a fixed
		// order. The first violation is reported as Parameter_0010, or Parameter_0011 for an index
		// suffix, together with the offending character; with throwExceptions false it returns
		// null instead. On success it returns the upper-cased name, which callers store. For
		// example "a.b" fails on "." and "len_3" fails the index check.
		[LineNumberTable(new byte[] { 159, 101, 131, 103, 112, 102, 159, 18, 130,
			112, 102, 159, 18, 130, 112, 102, 159, 18, 162, 112, 102, 159, 18, 162,
			112, 102, 159, 18, 130, 112, 102, 159, 18, 130, 112, 102, 159, 18, 162,
			107, 102, 159, 18, 162})]
		public static string isAllowedName(string name, bool throwExceptions)
		{
			string upperCaseName = StringUtils.toUpperCase(name);
			if (checkExistence(upperCaseName, NAME_VALUE_SEPARATOR))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, NAME_VALUE_SEPARATOR }));
				}
				return null;
			}
			if (checkExistence(upperCaseName, URL_CHILD_SEPARATOR))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, URL_CHILD_SEPARATOR }));
				}
				return null;
			}
			if (checkExistence(upperCaseName, PROPERTY_CHILD_SEPARATOR))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, PROPERTY_CHILD_SEPARATOR }));
				}
				return null;
			}
			if (checkEnding(upperCaseName, PROPERTY_PATH_MARKER))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, PROPERTY_PATH_MARKER }));
				}
				return null;
			}
			if (checkEnding(upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_MARKER))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_MARKER }));
				}
				return null;
			}
			if (checkEnding(upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_IF_NOT_EQUAL_MARKER))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_IF_NOT_EQUAL_MARKER }));
				}
				return null;
			}
			if (checkEnding(upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_IF_COMMAND_TYPE_NOT_EQUAL_MARKER))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0010", new object[2] { upperCaseName, PROPERTY_MODIFICATION_TYPE_DELETE_IF_COMMAND_TYPE_NOT_EQUAL_MARKER }));
				}
				return null;
			}
			// Runs last, so a name such as "A_-1" has already been rejected by the "-" check
			// before it gets here.
			if (checkIndex(upperCaseName))
			{
				if (throwExceptions)
				{
					throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0011", new object[2] { upperCaseName, INDEX_SEPARATOR }));
				}
				return null;
			}
			return upperCaseName;
		}

		// Produces the decimal form that isInt and stringToInt read back.
		[LineNumberTable((ushort)526)]
		public static string intToString(int value)
		{
			return Integer.ToString(value);
		}

		// Returns "true" or "false", and stringToBoolean accepts both.
		public static string booleanToString(bool value)
		{
			string result;
			if (value)
			{
				result = PARAMETER_VALUE_TRUE;
			}
			else
			{
				result = PARAMETER_VALUE_FALSE;
			}
			return result;
		}

		// Used by createWithoutChecking, which fills in the fields this constructor leaves at
		// their defaults.
		[LineNumberTable(new byte[] { 161, 31, 134 })]
		private Parameter()
		{
		}

		public virtual bool hasValue()
		{
			if (value != null)
			{
				return true;
			}
			return false;
		}

		// Rejects null, and any string Integer.parseInt refuses (including values outside int
		// range), with Parameter_0002; the exception carries both the value and the parameter
		// name.
		[LineNumberTable(new byte[] { 161, 167, 102, 223, 14, 127, 15, 129 })]
		public static int stringToInt(string name, string value)
		{
			if (value == null)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0002", new object[] { value, name }));
			}
			try
			{
				int result = Integer.parseInt(value);
				return result;
			}
			catch (NumberFormatException)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0002", new object[] { value, name }));
			}
		}

		// Checks syntax only. A digit string too large for an int passes here and then fails in
		// stringToInt.
		[LineNumberTable((ushort)876)]
		public virtual bool hasIntValue()
		{
			return isInt(value, 0);
		}

		// Same pattern as the int overload, but uses Double.parseDouble and key Parameter_0012.
		[LineNumberTable(new byte[] { 161, 212, 102, 223, 14, 127, 15, 129 })]
		public static double stringToDouble(string name, string value)
		{
			if (value == null)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0012", new object[] { value, name }));
			}
			try
			{
				double result = Double.parseDouble(value);
				return result;
			}
			catch (NumberFormatException)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0012", new object[] { value, name }));
			}
		}

		[LineNumberTable((ushort)884)]
		public virtual bool hasDoubleValue()
		{
			return isDouble(value);
		}

		[LineNumberTable((ushort)892)]
		public virtual bool hasBooleanValue()
		{
			return isBoolean(value);
		}

		// Decides by attempting the parse, so the non-null strings reported as doubles are exactly
		// those that stringToDouble(name, value) accepts.
		[LineNumberTable(new byte[] { 161, 97, 102, 194, 127, 7, 98, 225, 69 })]
		public static bool isDouble(string value)
		{
			if (value == null)
			{
				return false;
			}
			try
			{
				Double.parseDouble(value);
				return true;
			}
			catch (NumberFormatException)
			{
				return false;
			}
		}

		// Skips name validation and the null check on the modification type; callers pass the
		// fields of an existing parameter.
		[LineNumberTable(new byte[] { 159, 40, 163, 134, 103, 103, 103, 135 })]
		private static Parameter createWithoutChecking(string name, string value, ModificationType modificationType, bool isPathValue)
		{
			Parameter parameter = new Parameter();
			parameter.name = name;
			parameter.value = value;
			parameter.modificationType = modificationType;
			parameter.pathValue = isPathValue;
			return parameter;
		}

		// Replaces the child list; passing null makes getChildList build a fresh list on its next
		// call.
		[LineNumberTable(new byte[] { 163, 75, 139, 171, 103 })]
		public virtual void setChildList(IParameterList childList)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			this.childList = childList;
		}

		// Returns a modifiable copy whatever this parameter's state, so setChildList below cannot
		// throw. A null or empty child list is not copied and stays null in the copy, and the
		// processing context is not carried over.
		[LineNumberTable(new byte[] { 163, 88, 158, 187, 140, 167 })]
		public virtual IParameter copy()
		{
			Parameter parameter = createWithoutChecking(name, value, modificationType, pathValue);
			if (childList != null && !childList.isEmpty())
			{
				IParameterList parameterList = childList.copy();
				parameter.setChildList(parameterList);
			}
			return parameter;
		}

		// Compares name, value, the modification type (optionally), the path flag and the
		// children. Null and empty child lists count as equal, so a parameter whose list was only
		// created by getChildList still equals one that never had a list.
		[LineNumberTable(new byte[] { 158, 137, 67, 102, 194, 118, 162, 103, 107,
			102, 162, 113, 194, 102, 113, 194, 113, 162, 127, 4, 103, 154, 102, 103,
			162, 113, 194})]
		private bool isEqual(IParameter parameter, bool withModificationType)
		{
			if (parameter == null)
			{
				return false;
			}
			if (!String.instancehelper_equals(name, parameter.getName()))
			{
				return false;
			}
			string otherValue = parameter.getValue();
			if (value == null)
			{
				if (otherValue != null)
				{
					return false;
				}
			}
			else if (!String.instancehelper_equals(value, otherValue))
			{
				return false;
			}
			if (withModificationType && modificationType != parameter.getModificationType())
			{
				return false;
			}
			if (pathValue != parameter.isPathValue())
			{
				return false;
			}
			// Checks the field rather than calling getChildList, so comparing creates no child
			// list on this parameter; otherChildList, however, comes from the other parameter's
			// getChildList.
			bool hasNoChildren = childList == null || childList.isEmpty();
			IParameterList otherChildList = parameter.getChildList();
			bool otherHasNoChildren = otherChildList == null || otherChildList.isEmpty();
			if (hasNoChildren)
			{
				if (!otherHasNoChildren)
				{
					return false;
				}
			}
			else if (!childList.isEqual(otherChildList))
			{
				return false;
			}
			return true;
		}

		public virtual bool isUnmodifiable()
		{
			return unmodifiable;
		}

		// Marks this parameter and, if present, its child list read-only. The early return keeps
		// repeated calls from walking the child list again; returns this for chaining.
		[LineNumberTable(new byte[] { 160, 121, 139, 162, 167, 107, 172 })]
		public virtual IParameter setUnmodifiable()
		{
			if (unmodifiable)
			{
				return this;
			}
			unmodifiable = true;
			if (childList != null)
			{
				childList.setUnmodifiable();
			}
			return this;
		}

		// True when name starts with forbidden.
		[LineNumberTable(new byte[] { 160, 181, 108, 162 })]
		public static bool checkBeginning(string name, string forbidden)
		{
			if (String.instancehelper_startsWith(name, forbidden))
			{
				return true;
			}
			return false;
		}

		// Like the int overload without a name: a parse failure becomes ParameterException with
		// key Parameter_0013.
		[LineNumberTable(new byte[] { 161, 232, 127, 15, 129 })]
		public static double stringToDouble(string value)
		{
			try
			{
				double result = Double.parseDouble(value);
				return result;
			}
			catch (NumberFormatException)
			{
				throw Throwable.__unmap(new ParameterException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0013", new object[] { value }));
			}
		}

		// Counterpart to booleanToString that returns "X" or ""; stringToBoolean reads these back
		// as true and false.
		public static string booleanToAbapString(bool value)
		{
			string result;
			if (value)
			{
				result = PARAMETER_VALUE_ABAP_TRUE;
			}
			else
			{
				result = PARAMETER_VALUE_ABAP_FALSE;
			}
			return result;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getValue()
		{
			return value;
		}

		// Falls back to defaultValue only when the stored value is null; an empty string is
		// returned as is.
		[LineNumberTable(new byte[] { 162, 81, 107, 103, 101, 162 })]
		public virtual string getValueWithDefault(string defaultValue)
		{
			string result;
			if (hasValue())
			{
				result = value;
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		// Throws ParameterException (Parameter_0002) when the value is null or not a valid int.
		[LineNumberTable((ushort)721)]
		public virtual int getIntValue()
		{
			return stringToInt(name, value);
		}

		// Returns defaultValue for a null or non-numeric value; for example "12" gives 12 and
		// "abc" gives the default. A digit string outside int range still throws, because
		// hasIntValue accepts it.
		[LineNumberTable(new byte[] { 162, 105, 107, 114, 101, 162 })]
		public virtual int getIntValueWithDefault(int defaultValue)
		{
			int result;
			if (hasIntValue())
			{
				result = stringToInt(name, value);
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		[LineNumberTable((ushort)745)]
		public virtual double getDoubleValue()
		{
			return stringToDouble(name, value);
		}

		// Both steps use Double.parseDouble, so the default is used exactly when parsing would
		// fail.
		public virtual double getDoubleValueWithDefault(double defaultValue)
		{
			double result;
			if (hasDoubleValue())
			{
				result = stringToDouble(name, value);
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		// Throws ParameterException (Parameter_0003) for a null or unrecognized value.
		[LineNumberTable((ushort)769)]
		public virtual bool getBooleanValue()
		{
			return stringToBoolean(value);
		}

		// Returns defaultValue when the value is null or not one of the accepted forms; for
		// example "X" gives true, "" gives false and "yes" gives the default.
		[LineNumberTable(new byte[] { 158, 204, 163, 107, 108, 101, 162 })]
		public virtual bool getBooleanValueWithDefault(bool defaultValue)
		{
			bool result;
			if (hasBooleanValue())
			{
				result = stringToBoolean(value);
			}
			else
			{
				result = defaultValue;
			}
			return result;
		}

		public virtual ModificationType getModificationType()
		{
			return modificationType;
		}

		// Clears the path flag without the unmodifiable check. Because isEqual compares this flag,
		// resolving changes equality with an unresolved copy.
		public virtual void setPathResolved()
		{
			pathValue = false;
		}

		public virtual bool isPathValue()
		{
			return pathValue;
		}

		// Each setValue overload throws UnsupportedOperationException while unmodifiable and
		// stores the string form; this overload accepts null, which clears the value.
		[LineNumberTable(new byte[] { 162, 190, 139, 171, 103 })]
		public virtual void setValue(string value)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			this.value = value;
		}

		[LineNumberTable(new byte[] { 162, 203, 139, 171, 108 })]
		public virtual void setValue(int value)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			this.value = intToString(value);
		}

		public virtual void setValue(double value)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			this.value = Double.ToString(value);
		}

		[LineNumberTable(new byte[] { 158, 185, 163, 139, 171, 108 })]
		public virtual void setValue(bool value)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			this.value = booleanToString(value);
		}

		// Unlike the constructors, a null type is rejected with Parameter_0009 instead of
		// defaulting to MERGE.
		[LineNumberTable(new byte[] { 163, 18, 139, 171, 102, 191, 0, 103 })]
		public virtual void setModificationType(ModificationType modificationType)
		{
			if (unmodifiable)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			if (modificationType == null)
			{
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(Parameter).TypeHandle), "Parameter_0009"));
			}
			this.modificationType = modificationType;
		}

		// Creates the child list on first access. A modifiable parameter gets its own new
		// ParameterList; an unmodifiable one gets the shared
		// ParameterFactory.EMPTY_PARAMETER_LIST, which setModifiable later discards.
		[LineNumberTable(new byte[] { 163, 35, 107, 107, 107, 101, 208 })]
		public virtual IParameterList getChildList()
		{
			if (childList == null)
			{
				if (unmodifiable)
				{
					childList = ParameterFactory.EMPTY_PARAMETER_LIST;
				}
				else
				{
					childList = new ParameterList();
				}
			}
			return childList;
		}

		// Reads the field directly, so asking does not create a list.
		[LineNumberTable(new byte[] { 163, 51, 107, 162 })]
		public virtual bool hasChildren()
		{
			if (childList == null)
			{
				return false;
			}
			return !childList.isEmpty();
		}

		[LineNumberTable(new byte[] { 163, 63, 107, 162 })]
		public virtual int getNumberOfChildren()
		{
			if (childList == null)
			{
				return 0;
			}
			return childList.getNumberOfParameters();
		}

		// Writes value and path flag directly, without the unmodifiable check that setValue
		// performs.
		public virtual void modifyInternal(string value, bool isPathValue)
		{
			this.value = value;
			pathValue = isPathValue;
		}

		// Returns null for a parameter with neither a value nor children. Otherwise it returns a
		// modifiable copy whose child list is replaced by its canonical form; an empty string
		// still counts as a value.
		[LineNumberTable(new byte[] { 163, 117, 127, 7, 162, 158, 107, 108, 167 })]
		public virtual IParameter canonicalize()
		{
			if (value == null)
			{
				if (childList == null || childList.isEmpty())
				{
					return null;
				}
			}
			Parameter parameter = createWithoutChecking(name, value, modificationType, pathValue);
			if (childList != null)
			{
				IParameterList parameterList = childList.canonicalize();
				parameter.setChildList(parameterList);
			}
			return parameter;
		}

		// Renders by placing a copy of this parameter into a new list from ParameterFactory and
		// using that list's string form.
		[LineNumberTable(new byte[] { 163, 136, 103, 102, 135, 135 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			IParameter parameter = copy();
			IParameterList list = ParameterFactory.createParameterList();
			list.set(parameter);
			string result = ((Object)list).ToString();
			return result;
		}

		[LineNumberTable((ushort)1032)]
		public virtual bool isEqual(IParameter parameterToCompare)
		{
			return isEqual(parameterToCompare, true);
		}

		[LineNumberTable((ushort)1040)]
		public virtual bool isEqualIgnoreModificationType(IParameter parameterToCompare)
		{
			return isEqual(parameterToCompare, false);
		}

		// Stores any object without checks; copies and comparisons ignore it.
		public virtual void setProcessingContext(object @object)
		{
			processingContext = @object;
		}

		public virtual object getProcessingContext()
		{
			return processingContext;
		}

		// Treats this parameter as a one-entry list holding itself at index 0. A null parameter
		// yields null, and setting this same instance at index 0 changes nothing. In any other
		// case this entry moves into a new CompactParameterListEntry and the set is delegated
		// there, so callers must keep the returned entry.
		[LineNumberTable(new byte[] { 163, 227, 102, 130, 109, 130 })]
		public virtual IParamterListEntry set(IParameter parameter, int index)
		{
			if (parameter == null)
			{
				return null;
			}
			if (index == 0 && parameter == this)
			{
				return this;
			}
			return copyEntries(this, new CompactParameterListEntry()).set(parameter, index);
		}

		// A new int array of length one holds 0, the only index for which get returns this.
		[LineNumberTable((ushort)1120)]
		public virtual int[] getIndexes()
		{
			return new int[1];
		}

		// Returns this at index 0 and null at any other index, matching getIndexes.
		public virtual IParameter get(int index)
		{
			if (index == 0)
			{
				return this;
			}
			return null;
		}

		// Wraps this parameter in the single-element list from Collections.singletonList, which
		// cannot be modified.
		[LineNumberTable((ushort)1133)]
		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		public virtual Collection getParameters()
		{
			return Collections.singletonList(this);
		}
	}
}
