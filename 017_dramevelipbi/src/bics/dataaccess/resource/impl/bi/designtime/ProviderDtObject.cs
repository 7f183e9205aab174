/*
 * Base for design-time provider objects whose properties are read from a single RFC metadata
 * structure by field name. Name, text and alternative name are looked up on each call and nothing
 * is cached here, so every getter reads the structure again. Subclasses reach the structure
 * through the protected field that the constructor sets.
 */
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.base.IObject"
	})]
	public abstract class ProviderDtObject : Object, IObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtObject
	{
		protected internal IRfcStructure metaData;

		[LineNumberTable(new byte[]
		{
			159, 179, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			string alternativeName = this.metaData.getString("ALTERNATIVE_NAME");
			bool result;
			// Both null and an empty string count as having no alternative name.
			if (alternativeName != null && alternativeName.Length > 0)
			{
				result = true;
				return result;
			}
			result = false;
			return result;
		}

		[LineNumberTable(27), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return this.metaData.getString("NAME");
		}

		[LineNumberTable(new byte[]
		{
			159, 163, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderDtObject(IRfcStructure metaData)
		{
			this.metaData = metaData;
		}

		[LineNumberTable(32), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return this.metaData.getString("TEXT");
		}

		[LineNumberTable(new byte[]
		{
			159, 185, 107, 147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			// Returns null instead of an empty string when no alternative name is set, so callers
			// only have to check for one absent value.
			return this.hasAlternativeName() ? this.metaData.getString("ALTERNATIVE_NAME") : null;
		}

		public virtual IRfcStructure getMetaData()
		{
			return this.metaData;
		}

		[LineNumberTable(new byte[]
		{
			10, 103, 102, 130
		}), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string name = this.getName();
			string result;
			// If the NAME field is null, this falls back to the default object string.
			if (name != null)
			{
				result = name;
				return result;
			}
			result = base.ToString();
			return result;
		}
	}
}
