/*
 * Java-style enum with two constants, DOUBLE and BOOLEAN, each carrying a key string that getKey
 * returns ("Number" and "Bool"). The static constructor creates both with ordinals 0 and 1 and
 * caches them in allValues. values returns a fresh copy of that cache, and valueOf resolves a
 * constant by its name through java.lang.Enum.valueOf. The nested __Enum lists the same names in
 * the same order.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using java;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaFormulaConstantType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaFormulaConstantType : java.lang.Enum
	{
		internal static InaFormulaConstantType booleanConstant;
		internal static InaFormulaConstantType doubleConstant;
		/// <summary>
		/// Kept in ordinal order (DOUBLE, BOOLEAN). values copies it, so callers cannot change this
		/// cached array.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static InaFormulaConstantType[] allValues;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}
		public string getKey()
		{
			return key;
		}
		public static InaFormulaConstantType BOOLEAN
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return booleanConstant;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 152, 106, 103})]
		private InaFormulaConstantType(string name, int ordinal, string key) : base(name, ordinal)
		{
			this.key = key;
			GC.KeepAlive(this);
		}
		public static InaFormulaConstantType DOUBLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return doubleConstant;
			}
		}
		[LineNumberTable(new byte[] {159, 147, 117, 245, 61})]
		static InaFormulaConstantType()
		{
			// Ordinals follow creation order here, so DOUBLE is 0 and BOOLEAN is 1.
			doubleConstant = new InaFormulaConstantType("DOUBLE", 0, "Number");
			booleanConstant = new InaFormulaConstantType("BOOLEAN", 1, "Bool");
			allValues = new InaFormulaConstantType[]{doubleConstant, booleanConstant};
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaFormulaConstantType[] values()
		{
			InaFormulaConstantType[] array = InaFormulaConstantType.allValues;
			InaFormulaConstantType[] array2 = array;
			int srcPos = 0;
			int b;
			InaFormulaConstantType[] array3;
			// The copy has the cached length, 2, so each call returns a new two-element array.
			InaFormulaConstantType[] array4 = array3 = new InaFormulaConstantType[b = array2.Length];
			java.lang.System2.arraycopy(array, srcPos, array3, 0, b);
			return array4;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaFormulaConstantType valueOf(string s)
		{
			// Lookup is by constant name, not by key: "DOUBLE" returns the DOUBLE constant, but
			// "Number" matches nothing and, as with any Java enum, causes an exception.
			return (InaFormulaConstantType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaFormulaConstantType).TypeHandle), s);
		}
		/// <summary>
		/// Same names in ordinal order as the constants above.
		/// </summary>
		[HideFromJava, Serializable]
		public enum __Enum
		{
			DOUBLE,
			BOOLEAN
		}
	}
}
