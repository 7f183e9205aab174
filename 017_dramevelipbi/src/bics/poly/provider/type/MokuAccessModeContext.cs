/*
 * A Java-style enum with the constants RESULT_SET at ordinal 0 and MEMBER at ordinal 1, built once
 * in the static constructor. values returns a copy of the constant array, valueOf looks a constant
 * up by name through java.lang.Enum, and the nested __Enum mirrors the names for .NET callers.
 */
namespace dramevel.ip.bi.bics.poly.provider.type
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using java;
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessModeContext;>;"), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class MokuAccessModeContext : global::java.lang.Enum
	{
		internal static MokuAccessModeContext memberInstance;

		internal static MokuAccessModeContext resultSetInstance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuAccessModeContext[] allValues;

		public static MokuAccessModeContext MEMBER
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get
			{
				return MokuAccessModeContext.memberInstance;
			}
		}

		public static MokuAccessModeContext RESULT_SET
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get
			{
				return MokuAccessModeContext.resultSetInstance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(3)]
		private MokuAccessModeContext(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 146, 112, 16
		})]
		static MokuAccessModeContext()
		{
			// The creation order here fixes the ordinals and the order values returns; reordering
			// changes both.
			MokuAccessModeContext.resultSetInstance = new MokuAccessModeContext("RESULT_SET", 0);
			MokuAccessModeContext.memberInstance = new MokuAccessModeContext("MEMBER", 1);
			// The properties read the fields that were just set, so the array holds the same two
			// instances.
			MokuAccessModeContext.allValues = new MokuAccessModeContext[]
			{
				MokuAccessModeContext.RESULT_SET,
				MokuAccessModeContext.MEMBER
			};
		}

		[LineNumberTable(1)]
		public static MokuAccessModeContext[] values()
		{
			MokuAccessModeContext[] array = MokuAccessModeContext.allValues;
			// A clone is returned so callers cannot change the shared array.
			return (MokuAccessModeContext[])array.Clone();
		}

		[LineNumberTable(1)]
		public static MokuAccessModeContext valueOf(string s)
		{
			// A name matching no constant makes java.lang.Enum.valueOf throw
			// IllegalArgumentException.
			return (MokuAccessModeContext)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuAccessModeContext).TypeHandle), s);
		}

		[System.Serializable, HideFromJava]
		public enum __Enum
		{
			RESULT_SET,
			MEMBER
		}
	}
}
