/*
 * Lists the three variable types together with the name each one uses in JSON, and of turns a JSON
 * name back into its type. Unlike valueOf, which matches constant names and can throw, of never
 * fails: an unmatched name gives UNKNOWN.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaVariableType;>;")]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Public)]
	public sealed class InaVariableType : java.lang.Enum
	{
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 152, 106, 103 })]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private InaVariableType(string name, int ordinal, string jsonName) : base(name, ordinal)
		{
			this.jsonName = jsonName;
		}
		
		public static InaVariableType SIMPLE {
			[IKVM.Attributes.HideFromJavaAttribute]
			[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get {
				return simple;
			}
		}
		
		public static InaVariableType DIMENSION_MEMBER {
			[IKVM.Attributes.HideFromJavaAttribute]
			[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get {
				return dimensionMember;
			}
		}
		
		public static InaVariableType UNKNOWN {
			[IKVM.Attributes.HideFromJavaAttribute]
			[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get {
				return unknown;
			}
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaVariableType[] values()
		{
			// Each call returns a fresh copy, so callers can change their array without affecting
			// allValues or later calls.
			InaVariableType[] copy = new InaVariableType[allValues.Length];
			java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
			return copy;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 146, 117, 117, 245, 61 })]
		static InaVariableType()
		{
			// Ordinals 0, 1 and 2 match the values of the nested __Enum. The order here is also
			// the order that values and of use.
			simple = new InaVariableType("SIMPLE", 0, "SimpleTypeVariable");
			dimensionMember = new InaVariableType("DIMENSION_MEMBER", 1, "DimensionMemberVariable");
			unknown = new InaVariableType("UNKNOWN", 2, "");
			// Built last, after the three fields are set, because the properties read those
			// fields. Placing it earlier would fill the array with nulls.
			allValues = new InaVariableType[]{SIMPLE, DIMENSION_MEMBER, UNKNOWN};
		}
		
		public string getJsonName()
		{
			return jsonName;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 161, 116, 113, 2, 232, 69 })]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaVariableType of(string jsonName)
		{
			// Searches a copy of the values in declaration order and returns the first type whose
			// JSON name equals the argument. For example, "DimensionMemberVariable" gives
			// DIMENSION_MEMBER.
			InaVariableType[] types = values();
			for (int i = 0; i < types.Length; i++)
			{
				InaVariableType type = types[i];
				// The comparison is case-sensitive, so "simpletypevariable" does not match SIMPLE
				// and ends up as UNKNOWN. A null argument matches nothing.
				if (java.lang.String.instancehelper_equals(type.jsonName, jsonName))
				{
					return type;
				}
			}
			return UNKNOWN;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaVariableType valueOf(string s)
		{
			// Matches the constant name such as "SIMPLE", not the JSON name, and throws
			// IllegalArgumentException for a name with no constant.
			return (InaVariableType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaVariableType).TypeHandle), s);
		}
		
		internal static InaVariableType simple;
		
		internal static InaVariableType dimensionMember;
		
		internal static InaVariableType unknown;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static InaVariableType[] allValues;
		
		/// <summary>
		/// Set once in the private constructor; getJsonName returns it.
		/// </summary>
		private string jsonName;
		
		[System.Serializable]
		[IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum : int
		{
			SIMPLE = 0,
			DIMENSION_MEMBER = 1,
			UNKNOWN = 2,
		}
	}
}
