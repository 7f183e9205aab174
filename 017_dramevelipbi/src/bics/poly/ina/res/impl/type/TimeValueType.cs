/*
 * The TIME constant of InaValueType, whose key set holds only "Time". InaValueType.of("Time")
 * therefore resolves to it unless an earlier constant also holds that key, and it maps to whatever
 * PolyValueType it was constructed with.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[InnerClass(null, Modifiers.Enum)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType", null, null)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("InaValueType.java")]
	internal sealed class TimeValueType : global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static new void ensureInitialized()
		{
		}

		/// <summary>
		/// null fills the base's marker slot. The base then creates the set and calls initializeSet
		/// before this body runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(48)]
		internal TimeValueType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType)
			: base(name, ordinal, polyValueType, null)
		{
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			1,
			113
		})]
		protected internal override void initializeSet()
		{
			// Runs inside the base constructor, after the set has been created.
			this.@set.add("Time");
		}

		[HideFromJava]
		static TimeValueType()
		{
			// Forces InaValueType's static initialization whenever this type is initialized first.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.ensureInitialized();
		}
	}
}
