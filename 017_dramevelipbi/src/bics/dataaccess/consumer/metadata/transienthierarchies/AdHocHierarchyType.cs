/*
 * A Java-style enum with two constants, T at ordinal 0 and E at ordinal 1, both created in the
 * static constructor. values returns a fresh copy of the internal array, so callers cannot reorder
 * or overwrite the shared one. valueOf resolves a name through java.lang.Enum.valueOf. The nested
 * __Enum lists the same two names for .NET code.
 */
using System.Runtime.CompilerServices;
using java.lang;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/AdHocHierarchyType;>;")]
	public sealed class AdHocHierarchyType : Enum
	{
		internal static AdHocHierarchyType typeT;

		internal static AdHocHierarchyType typeE;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static AdHocHierarchyType[] allValues;

		public static AdHocHierarchyType T
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return typeT;
			}
		}

		public static AdHocHierarchyType E
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return typeE;
			}
		}

		[LineNumberTable(new byte[] { 159, 147, 31, 1 })]
		static AdHocHierarchyType()
		{
			typeT = new AdHocHierarchyType("T", 0);
			typeE = new AdHocHierarchyType("E", 1);
			// Built after both constants exist, in ordinal order, so values() lists T before E.
			allValues = new AdHocHierarchyType[2] { T, E };
		}

		[LineNumberTable(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AdHocHierarchyType(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AdHocHierarchyType[] values()
		{
			AdHocHierarchyType[] array = allValues;
			return (AdHocHierarchyType[])array.Clone();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AdHocHierarchyType valueOf(string s)
		{
			// A name matching neither constant is rejected by Enum.valueOf with an exception.
			return (AdHocHierarchyType)Enum.valueOf(Util.getClassFromTypeHandle(typeof(AdHocHierarchyType).TypeHandle), s);
		}

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			T,
			E
		}
	}
}
