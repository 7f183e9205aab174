/*
 * Immutable pair of a target currency's name and display text, exposed through
 * IProviderQvTargetCurrency; it never offers an alternative name.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation
{
	[global::IKVM.Attributes.Implements(new global::System.String[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTa" +
		"rgetCurrency" })]
	public class ProviderQvTargetCurrency : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String name;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.String text;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			161,
			104,
			103,
			103
		})]
		public ProviderQvTargetCurrency(global::System.String name, global::System.String text)
		{
			// Stores both values as given, with no null or empty check, so getName() and getText()
			// return exactly what was passed in.
			this.name = name;
			this.text = text;
		}

		public virtual global::System.String getName()
		{
			return name;
		}

		// Always false, matching getAlternativeName(), which always returns null; callers should
		// check this before asking for the alternative name.
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual global::System.String getAlternativeName()
		{
			return null;
		}

		public virtual global::System.String getText()
		{
			return text;
		}
	}
}
