/*
 * Builds TdNonExpandingStaticVariable objects for code that works with the
 * AbstractTdStaticVariable.Factory interface. The factory holds no state, and each build call
 * passes the static point address and the location comment straight to the variable's constructor.
 * The explicit interface build forwards to the public build, so interface callers get the same new
 * object, typed as AbstractTdStaticVariable.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;

#pragma warning disable 1591

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	[global::IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.TdNonExpandingStaticVariable", "deserialize", "(Ldramevel.ip.bi.base.service.xml.IDomReader;Ljava.util.Map;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.TdNonExpandingStaticVariable;")]
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/AbstractTdStaticVariable$Factory<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdNonExpandingStaticVariable;>;")]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.SourceFile("TdNonExpandingStaticVariable.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.formulas.variable.AbstractTdStaticVariable$Factory"})]
	sealed class TdNonExpandingStaticVariableFactory : global::java.lang.Object, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.AbstractTdStaticVariable.Factory
	{
		// Sets no fields, so one instance can serve any number of build calls.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(36)]
		internal TdNonExpandingStaticVariableFactory()
		{
		}

		// Returns a new variable on every call and does not check either argument for null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(39)]
		public global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdNonExpandingStaticVariable build(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress @object, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment locationComment)
		{
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdNonExpandingStaticVariable(@object, locationComment);
		}

		// Interface entry point that forwards both arguments unchanged to the public build.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.AbstractTdStaticVariable AbstractTdStaticVariable.Factory.build(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress @object, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment locationComment)
		{
			return build(@object, locationComment);
		}
	}
}
