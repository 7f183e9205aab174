/*
 * Supplies a capabilities constant, an enum-style subclass of InaRequestCapabilities, whose
 * conditional capability set is always empty. It ignores whatever conditional set it is handed.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[global::IKVM.Attributes.SourceFile("InaRequestCapabilities.java")]
	[global::IKVM.Attributes.InnerClass((string)null, global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", (string)null, (string)null)]
	internal sealed class NoConditionalCapabilities : InaRequestCapabilities
	{
		/// <summary>
		/// Calling this empty static method forces the static constructor below to run, if it has
		/// not run yet.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerClassInit()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(146)]
		internal NoConditionalCapabilities(string name, int ordinal)
			: base(name, ordinal, null)
		{
			GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(149)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/u" +
			"til/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		protected internal override java.util.Set newConditionalCapabilities(java.util.Set conditionalSet)
		{
			// The input set is ignored. Collections.emptySet returns a shared immutable set, so
			// callers cannot add capabilities to the result.
			return java.util.Collections.emptySet();
		}

		[global::IKVM.Attributes.HideFromJava]
		static NoConditionalCapabilities()
		{
			// Initializing this class first runs InaRequestCapabilities.aru().
			InaRequestCapabilities.aru();
		}
	}
}
