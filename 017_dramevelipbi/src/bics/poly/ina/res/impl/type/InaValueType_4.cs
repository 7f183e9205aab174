/*
 * A single InaValueType constant whose set of names holds exactly "Boolean". It is built from a
 * PolyValueType passed in by the enclosing enum.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	using System;
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;
	using PolyValueType = dramevel.ip.bi.bics.poly.api.types.PolyValueType;

	[Modifiers(Modifiers.Synchronized | Modifiers.Enum), InnerClass(null, Modifiers.Enum), EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType", null, null), SourceFile("InaValueType.java")]
	internal sealed class InaValueType_4 : InaValueType
	{ 
		/// <summary>
		/// Empty body; calling it forces the static constructor to run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void triggerClassInitialization()
		{
		}

		[LineNumberTable(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InaValueType_4(string name, int ordinal, PolyValueType valueType) : base(name, ordinal, valueType, null)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Adds the one name accepted for this constant to the set inherited from InaValueType.
		/// </summary>
		[LineNumberTable(new byte[]{159, 153, 113})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initializeSet()
		{
			set.add("Boolean");
		}

		[HideFromJava]
		static InaValueType_4()
		{
			// Makes sure the enclosing enum type is initialized before this constant is used.
			InaValueType.ensureInitialized();
		}
	}

}
#pragma warning restore 1591
