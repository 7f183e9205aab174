/*
 * Presents a CSV relational provider as an IObject by reading the provider's name and text fields
 * on each call, so later changes to those fields show through. Text falls back to the name when it
 * is unset, and no alternative name is ever offered.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
	using System.Runtime.CompilerServices;
	using dramevel.ip.bi.@base.application.@base;
	using IKVM.Attributes;
	using java.lang;

	[InnerClass(null, default(Modifiers))]
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	[SourceFile("CSVRelationalProvider.java")]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVRelationalProvider", "getInfoProvider", "()Ldramevel.ip.bi.base.application.base.IObject;")]
	internal sealed class InfoProviderObject : Object, IObject
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal CSVRelationalProvider provider;

		[LineNumberTable(522)]
		public string getName()
		{
			return provider.name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 144, 112, 140 })]
		public string getText()
		{
			// Only null triggers the fallback; an empty text string is returned as is.
			if (provider.text != null)
			{
				return provider.text;
			}
			return getName();
		}

		public string getAlternativeName()
		{
			// Always null, consistent with hasAlternativeName returning false.
			return null;
		}

		public bool hasAlternativeName()
		{
			return false;
		}

		[LineNumberTable(505)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InfoProviderObject(CSVRelationalProvider provider)
		{
			this.provider = provider;
		}
	}
}
