/*
 * Turns a provider's access-mode code into a readable name. Five one-letter codes and the empty
 * string map to fixed names, and the raw code is kept as the alternative name. Any other input
 * becomes the name itself, with no alternative. The text is stored unchanged, and getName and
 * ToString both return the mapped name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode"})]
	public class ProviderMemberAccessMode : java.lang.Object, IMemberAccessMode, IObject
	{
		private string name;

		// Stays null when the constructor got an unmapped code, and hasAlternativeName reports
		// exactly that.
		private string alternativeName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[LineNumberTable(new byte[] {
			159, 166, 136, 112, 107, 103, 117,
			107, 103, 117, 107, 103, 117, 107,
			103, 117, 107, 103, 117, 107, 103,
			101, 135, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderMemberAccessMode(string name, string text)
		{
			if (java.lang.String.instancehelper_equals(name, "Q"))
			{
				this.name = "BOOKED_VALUES";
				alternativeName = name;
			}
			else if (java.lang.String.instancehelper_equals(name, "M"))
			{
				this.name = "MASTER_DATA";
				alternativeName = name;
			}
			else if (java.lang.String.instancehelper_equals(name, "A"))
			{
				this.name = "ATTRIBUTE_VALUES";
				alternativeName = name;
			}
			else if (java.lang.String.instancehelper_equals(name, "D"))
			{
				this.name = "DIMENSION_TABLE";
				alternativeName = name;
			}
			else if (java.lang.String.instancehelper_equals(name, "P"))
			{
				// "P" keeps its own letter as the name but still records an alternative, so
				// hasAlternativeName is true for it.
				this.name = "P";
				alternativeName = name;
			}
			else if (java.lang.String.instancehelper_equals(name, ""))
			{
				// For an empty code the name is "DEFAULT" and getAlternativeName returns the empty
				// string, not null.
				this.name = "DEFAULT";
				alternativeName = name;
			}
			else
			{
				this.name = name;
			}
			this.text = text;
		}

		public virtual string getAlternativeName()
		{
			return alternativeName;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual string getName()
		{
			return name;
		}

		[LineNumberTable(68), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText(ILocalization localization)
		{
			// The localization argument is not used; the same stored text comes back for any
			// localization.
			return getText();
		}

		public virtual bool hasAlternativeName()
		{
			if (alternativeName != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return name;
		}
	}
}
