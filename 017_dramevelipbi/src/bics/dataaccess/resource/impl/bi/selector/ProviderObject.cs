/*
 * Holds the name, text and optional alternative name of a provider object. These are copied once
 * from the NAME, TEXT and ALTERNATIVE_NAME fields of an RFC structure at construction, and no
 * method here changes them afterwards.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.base.IObject"
	})]
	public class ProviderObject : Object, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		private string alternativeName;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;
		[LineNumberTable(new byte[]
		{
			159, 166, 232, 57, 231, 72,
			113, 113, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderObject(IRfcStructure rfcStructure)
		{
			this.alternativeName = null;
			this.name = rfcStructure.getString("NAME");
			this.text = rfcStructure.getString("TEXT");
			this.alternativeName = rfcStructure.getString("ALTERNATIVE_NAME");
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual string getText()
		{
			return this.text;
		}

		[LineNumberTable(51)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			// An empty string counts as no alternative name. For example, "" makes this return
			// false, while getAlternativeName still returns "".
			if (this.alternativeName != null && String.instancehelper_length(this.alternativeName) > 0)
			{
				return true;
			}
			return false;
		}

		public virtual string getAlternativeName()
		{
			return this.alternativeName;
		}
	}
}
