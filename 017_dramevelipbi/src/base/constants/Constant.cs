/*
 * Holds a named constant whose string form is its name. It can also carry a class and a key for
 * looking up a localized display text. The one-argument constructor leaves both lookup fields
 * null, so supportsText is false and getText throws. The three-argument constructor stores them,
 * which enables getText.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.constants
{
	public class Constant : java.lang.Object
	{
		public virtual bool supportsText()
		{
			// Both parts are required. A class without a key, or a key without a class, counts as
			// having no text.
			if (classForLocalization != null && keyForLocalization != null)
			{
				return true;
			}
			return false;
		}
		
		[LineNumberTable(new byte[]{159, 168, 104, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Constant(string constant)
			: base()
		{
			Constant _ = this;
			this.constant = constant;
		}
		
		[LineNumberTable(new byte[]{159, 179, 104, 103, 103, 103})]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Constant(string constant, java.lang.Class classForLocalization, string keyForLocalization)
			: base()
		{
			Constant _ = this;
			this.constant = constant;
			this.classForLocalization = classForLocalization;
			this.keyForLocalization = keyForLocalization;
		}
		
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return constant;
		}
		
		public virtual string getName()
		{
			return constant;
		}
		
		[LineNumberTable(new byte[]{27, 107, 139})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText(ILocalization localization)
		{
			// Throws UnsupportedOperationException before the localization service is ever asked
			// with a null class or key.
			if (!supportsText())
			{
				throw new java.lang.UnsupportedOperationException();
			}
			// The localization service resolves the actual string. This class only passes on the
			// class and key it stored.
			return localization.getLocalizedString(classForLocalization, keyForLocalization);
		}
		
		/// <summary>
		/// Set once in the constructor and returned unchanged by both ToString and getName.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string constant;
		
		[Signature("Ljava/lang/Class<*>;")]
		private java.lang.Class classForLocalization;
		
		private string keyForLocalization;
	}
}
