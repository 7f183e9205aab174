/*
 * Represents one level of a provider hierarchy as a level number, a text and a reference to its
 * hierarchy. The level number serves as both id and name, and the text serves as display text.
 * Node lookups go through the owning hierarchy using that number.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.@base.application.@base;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel",
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IBIProviderObject"
	})]
	public class ProviderLevel : java.lang.Object, IProviderLevel, IBIProviderObject, IObjectExt, IObject
	{
		internal int level;

		internal string text;

		internal IProviderHierarchy hierarchy;

		[LineNumberTable(new byte[]
		{
			159,
			170,
			104,
			103,
			103,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderLevel(int level, string text, IProviderHierarchy hierarchy)
		{
			this.level = level;
			this.text = text;
			this.hierarchy = hierarchy;
		}

		public virtual int getLevelNumber()
		{
			return this.level;
		}

		public virtual string getLevelText()
		{
			return this.text;
		}

		[LineNumberTable(new byte[]
		{
			5,
			107,
			148
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodes()
		{
			if (this.hierarchy != null)
			{
				// Nodes are fetched from the hierarchy on each call rather than stored here;
				// without a hierarchy the result is null, not an empty list.
				return this.hierarchy.getNodes(this.level);
			}
			return null;
		}

		[LineNumberTable(66), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getId()
		{
			return this.getLevelNumber();
		}

		[LineNumberTable(74), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// The name is the decimal form of the level number, so level 3 gives "3".
			return new java.lang.StringBuilder(java.lang.String.valueOf(this.getLevelNumber())).ToString();
		}

		[LineNumberTable(82), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return this.getLevelText();
		}

		// A level never reports an alternative name, and getAlternativeName returns null to match.
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}
	}
}
