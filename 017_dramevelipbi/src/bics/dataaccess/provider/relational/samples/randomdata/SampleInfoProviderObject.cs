/*
 * A fixed IObject describing the sample relational provider. Its name and text are both "Sample
 * data", and it reports no alternative name.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata
{

	[Modifiers(Modifiers.Super), SourceFile("SampleRelationalProvider.java"), EnclosingMethod("dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProvider", "getInfoProvider", "()Ldramevel.ip.bi.base.application.base.IObject;"), Implements(new string[]
	{
		"dramevel.ip.bi.base.application.base.IObject"
	}), InnerClass(null, 0)]
	internal sealed class SampleInfoProviderObject : java.lang.Object, IObject
	{
		[LineNumberTable(65)]
		internal SampleInfoProviderObject(SampleRelationalProvider provider)
			: base()
		{
			this.provider = provider;
		}

		public string getName()
		{
			return "Sample data";
		}

		public bool hasAlternativeName()
		{
			return false;
		}

		public string getAlternativeName()
		{
			// Returning null is consistent with hasAlternativeName returning false.
			return null;
		}

		public string getText()
		{
			return "Sample data";
		}

		// Kept from construction; none of the methods here reads it.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal SampleRelationalProvider provider;
	}
}
