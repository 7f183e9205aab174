/*
 * Holds one numeric level of a structure hierarchy for the provider design-time model. The level
 * is fixed at construction, and its text is simply the number in decimal, so level 3 reads "3".
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using IKVM.Internal;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel"
	})]
	public class ProviderDtStructureLevel : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int levelNumber;

		[LineNumberTable(new byte[] { 159, 155, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtStructureLevel(int levelNumber)
		{
			ProviderDtStructureLevel _ = this;
			this.levelNumber = levelNumber;
		}

		public virtual int getLevelNumber()
		{
			return levelNumber;
		}

		[LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLevelText()
		{
			// No language-dependent text is looked up; a negative level gives a leading minus
			// sign.
			return java.lang.Integer.ToString(levelNumber);
		}
	}
}
