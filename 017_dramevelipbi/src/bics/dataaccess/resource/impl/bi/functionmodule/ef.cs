/*
 * Adapts a FunctionModuleRelationalProvider to IObject, using the provider's function name as both
 * name and text and reporting no alternative name.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using java.lang;
using java.util;
using Array = System.Array;
using StringBuilder = System.Text.StringBuilder;
using Console = System.Console;
using Math = System.Math;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule
{
	[Modifiers(Modifiers.Super)]
	[SourceFile("FunctionModuleRelationalProvider.java")]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule.FunctionModuleRelational" +
		"Provider", "initialization", "()V")]
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.base.application.base.IObject"})]
	internal sealed class ef : java.lang.Object, IObject
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(131)]
		internal ef(FunctionModuleRelationalProvider provider)
		{
			// Only the provider reference is kept. getName reads functionName from it on each
			// call, so a later change to that field shows through.
			this.provider = provider;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(134)]
		public string getName()
		{
			return this.provider.functionName;
		}

		// There is never an alternative name, which is why getAlternativeName returns null.
		public bool hasAlternativeName()
		{
			return false;
		}

		public string getAlternativeName()
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(149)]
		public string getText()
		{
			// The display text is the same function name that getName returns.
			return this.getName();
		}
		
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal FunctionModuleRelationalProvider provider;
	}
}
