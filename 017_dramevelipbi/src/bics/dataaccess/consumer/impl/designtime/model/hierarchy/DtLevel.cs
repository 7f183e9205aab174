/*
 * Wraps a provider-side hierarchy level and exposes it through the consumer interface by
 * forwarding the level number and level text to the wrapped object. The wrapped level is fixed at
 * construction and is handed back to code in the same assembly through getProviderLevel, so that
 * code can get from a consumer level to its provider level.
 */
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
	[Modifiers(Modifiers.Super), Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtLevel"
	})]
	public sealed class DtLevel : Object, IDtLevel
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderDtLevel providerLevel;

		[LineNumberTable(new byte[]
		{
			159, 152, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal DtLevel(IProviderDtLevel providerLevel)
		{
			// There is no null check, so a null provider level only fails when a getter is first
			// called.
			this.providerLevel = providerLevel;
		}

		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public int getLevelNumber()
		{
			return this.providerLevel.getLevelNumber();
		}

		[LineNumberTable(21), MethodImpl(MethodImplOptions.NoInlining)]
		public string getLevelText()
		{
			return this.providerLevel.getLevelText();
		}

		internal IProviderDtLevel getProviderLevel()
		{
			return this.providerLevel;
		}
	}
}
