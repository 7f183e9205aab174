/*
 * Defines a fixed set of ten Java-style enum constants for logging message kinds, each carrying a
 * separate name string that getName returns. The static constructor creates every instance once,
 * in ordinal order 0 to 9, and records them in allValues in that same order. The public static
 * properties only return those cached instances, and values and valueOf read the same set through
 * java.lang.Enum. Adding a constant means updating the nested __Enum, a field, a property, the
 * static constructor and the allValues array together.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.logging
{
	using System;
	using IKVM.Attributes;
	
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/feat/logging/MokuMessage;>;")]
	public sealed class MokuMessage : java.lang.Enum
	{
		/// <summary>
		/// The nested enum lists the constants in the same order as the ordinals the static
		/// constructor assigns, so its numeric value for a constant equals that constant's ordinal,
		/// e.g. INVALID_RANGE_OPERATOR is 7 in both.
		/// </summary>
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			RESULT_SET_PROCESSING_RUNTIME_EXCEPTION,
			VARIABLE_MANDATORY_MISSING_VALUE,
			VARIABLE_MISSING_METADATA,
			SET_VARIABLE_RUNTIME_EXCEPTION,
			QUERY_VIEW_INITIALIZATION_EXCEPTION,
			EMPTY_MEMBER_INVALID_USAGE,
			INVALID_LITERAL_MEMBER_VALUE,
			INVALID_RANGE_OPERATOR,
			DIFFERENT_MEMBER_PRESENTATIONS,
			SORTING_BY_MEMBER_DESCENDING
		}
		
		public static void fvk()
		{
		}
		
		/// <summary>
		/// Each of these fields holds the single instance for one constant; it is assigned once in
		/// the static constructor, which runs before any static member is read, so the properties
		/// never see an unset field.
		/// </summary>
		internal static MokuMessage variableMandatoryMissingValue;
		
		internal static MokuMessage variableMissingMetadata;
		
		internal static MokuMessage sortingByMemberDescending;
		
		internal static MokuMessage invalidLiteralMemberValue;
		
		internal static MokuMessage invalidRangeOperator;
		
		internal static MokuMessage differentMemberPresentations;
		
		internal static MokuMessage emptyMemberInvalidUsage;
		
		internal static MokuMessage resultSetProcessingRuntimeException;
		
		internal static MokuMessage setVariableRuntimeException;
		
		internal static MokuMessage queryViewInitializationException;
		
		/// <summary>
		/// Holds every instance in ordinal order; values hands out copies of it rather than the
		/// array itself.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuMessage[] allValues;
		
		/// <summary>
		/// The name reported by getName, which is stored apart from the enum constant name passed
		/// to the base class and need not equal it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;
		
		public static MokuMessage VARIABLE_MANDATORY_MISSING_VALUE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return variableMandatoryMissingValue;
			}
		}
		
		/// <summary>
		/// Returns the stored name, not the enum constant name; for INVALID_RANGE_OPERATOR the two
		/// differ.
		/// </summary>
		public string getName()
		{
			return name;
		}
		
		public static MokuMessage VARIABLE_MISSING_METADATA
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return variableMissingMetadata;
			}
		}
		
		public static MokuMessage SORTING_BY_MEMBER_DESCENDING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sortingByMemberDescending;
			}
		}
		
		public static MokuMessage INVALID_LITERAL_MEMBER_VALUE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return invalidLiteralMemberValue;
			}
		}
		
		public static MokuMessage INVALID_RANGE_OPERATOR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return invalidRangeOperator;
			}
		}
		
		public static MokuMessage DIFFERENT_MEMBER_PRESENTATIONS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return differentMemberPresentations;
			}
		}
		
		public static MokuMessage EMPTY_MEMBER_INVALID_USAGE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return emptyMemberInvalidUsage;
			}
		}
		
		public static MokuMessage RESULT_SET_PROCESSING_RUNTIME_EXCEPTION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return resultSetProcessingRuntimeException;
			}
		}
		
		/// <summary>
		/// The enumName and ordinal go to java.lang.Enum, which uses them for name, ordinal and
		/// valueOf lookups, while the third argument only sets the field read by getName.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 187, 106, 103 })]
		private MokuMessage(string enumName, int ordinal, string name)
			: base(enumName, ordinal)
		{
			this.name = name;
			GC.KeepAlive(this);
		}
		
		public static MokuMessage SET_VARIABLE_RUNTIME_EXCEPTION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return setVariableRuntimeException;
			}
		}
		
		public static MokuMessage QUERY_VIEW_INITIALIZATION_EXCEPTION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return queryViewInitializationException;
			}
		}
		
		/// <summary>
		/// Builds the instances in ordinal order; for all but one the name and the enum name are
		/// the same string.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 154, 181, 181, 181, 181, 181, 181, 181, 181, 213, 246, 34 })]
		static MokuMessage()
		{
			resultSetProcessingRuntimeException = new MokuMessage("RESULT_SET_PROCESSING_RUNTIME_EXCEPTION", 0, "RESULT_SET_PROCESSING_RUNTIME_EXCEPTION");
			variableMandatoryMissingValue = new MokuMessage("VARIABLE_MANDATORY_MISSING_VALUE", 1, "VARIABLE_MANDATORY_MISSING_VALUE");
			variableMissingMetadata = new MokuMessage("VARIABLE_MISSING_METADATA", 2, "VARIABLE_MISSING_METADATA");
			setVariableRuntimeException = new MokuMessage("SET_VARIABLE_RUNTIME_EXCEPTION", 3, "SET_VARIABLE_RUNTIME_EXCEPTION");
			queryViewInitializationException = new MokuMessage("QUERY_VIEW_INITIALIZATION_EXCEPTION", 4, "QUERY_VIEW_INITIALIZATION_EXCEPTION");
			emptyMemberInvalidUsage = new MokuMessage("EMPTY_MEMBER_INVALID_USAGE", 5, "EMPTY_MEMBER_INVALID_USAGE");
			invalidLiteralMemberValue = new MokuMessage("INVALID_LITERAL_MEMBER_VALUE", 6, "INVALID_LITERAL_MEMBER_VALUE");
			// Here getName yields INVALID_RANGE_OPERATOR_FOR_VALUETYPE while the enum name stays
			// INVALID_RANGE_OPERATOR, so code matching on getName must use the longer text.
			invalidRangeOperator = new MokuMessage("INVALID_RANGE_OPERATOR", 7, "INVALID_RANGE_OPERATOR_FOR_VALUETYPE");
			differentMemberPresentations = new MokuMessage("DIFFERENT_MEMBER_PRESENTATIONS", 8, "DIFFERENT_MEMBER_PRESENTATIONS");
			sortingByMemberDescending = new MokuMessage("SORTING_BY_MEMBER_DESCENDING", 9, "SORTING_BY_MEMBER_DESCENDING");
			// The array order must match the ordinals above, so that values()[i] has ordinal i,
			// e.g. index 9 is sortingByMemberDescending.
			allValues = new MokuMessage[]
			{
				resultSetProcessingRuntimeException,
				variableMandatoryMissingValue,
				variableMissingMetadata,
				setVariableRuntimeException,
				queryViewInitializationException,
				emptyMemberInvalidUsage,
				invalidLiteralMemberValue,
				invalidRangeOperator,
				differentMemberPresentations,
				sortingByMemberDescending
			};
		}
		
		/// <summary>
		/// Returns a new ten-element array on each call, so a caller that overwrites an entry does
		/// not change allValues or what later callers receive.
		/// </summary>
		[LineNumberTable(1)]
		public static MokuMessage[] values()
		{
			MokuMessage[] copy = new MokuMessage[allValues.Length];
			java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
			return copy;
		}
		
		/// <summary>
		/// Looks the constant up by its enum name through java.lang.Enum.valueOf;
		/// "INVALID_RANGE_OPERATOR" finds its instance, but the getName text
		/// "INVALID_RANGE_OPERATOR_FOR_VALUETYPE" matches no constant and makes
		/// java.lang.Enum.valueOf throw.
		/// </summary>
		[LineNumberTable(1)]
		public static MokuMessage valueOf(string s)
		{
			return (MokuMessage)java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), s);
		}
	}
}
