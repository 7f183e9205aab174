/*
 * Defines one constant of the InaRequestCapabilities enumeration whose capabilities are fixed: it
 * reports exactly the TMP_SP9 capability as predefined and adds no conditional capabilities,
 * whatever set it is given. The constructor passes name and ordinal through to the base, and the
 * static constructor calls the base type's aru() when this type is first initialised.
 */
using System;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	[global::IKVM.Attributes.SourceFileAttribute("InaRequestCapabilities.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", (string)null, (string)null)]
	[global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Enum)]
	sealed class TmpSp9Capabilities : dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void classInitTrigger()
		{
		}
		
		/// <summary>
		/// Name and ordinal are fixed by the declaring enumeration, and the base receives null as
		/// its third argument; GC.KeepAlive only keeps this instance reachable until the
		/// constructor ends.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)135)]
		internal TmpSp9Capabilities(string name, int ordinal) : 
				base(name, ordinal, (dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities)null)
		{
			global::System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Collections.singleton yields an immutable one-element set, so callers cannot add to or
		/// remove from the returned capabilities.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)138)]
		public override global::java.util.Set getPredefinedCapabilities()
		{
			return global::java.util.Collections.singleton((object)dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.TMP_SP9);
		}
		
		/// <summary>
		/// The incoming set is ignored and the shared immutable empty set is returned, so no
		/// conditional capability is ever added for this constant.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)143)]
		protected internal override global::java.util.Set newConditionalCapabilities(global::java.util.Set capabilities)
		{
			return global::java.util.Collections.emptySet();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static TmpSp9Capabilities()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities.aru();
		}
	}
}
