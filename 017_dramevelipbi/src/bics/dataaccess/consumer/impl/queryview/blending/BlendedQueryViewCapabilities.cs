/*
 * Reports which blending features a provider-side blended query view offers, turning each consumer
 * question into one capability query against the wrapped provider view. Each answer is read from
 * the provider at call time.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1634, 1691

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	[Modifiers(Modifiers.Super), Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQvCapabilities"
	})]
	internal sealed class BlendedQueryViewCapabilities : java.lang.Object, IBlendedQvCapabilities
	{
		// Set once in the constructor. Every capability check is forwarded to it, so a null value
		// makes each check throw.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderBlendedQueryView providerBlendedQuery;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 153, 104, 103
		})]
		internal BlendedQueryViewCapabilities(IProviderBlendedQueryView providerBlendedQuery)
			: base()
		{
			this.providerBlendedQuery = providerBlendedQuery;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(17)]
		public bool supportsMixedFormulas()
		{
			// Forwarded on every call with no caching, so the answer follows whatever the provider
			// reports at that moment.
			return providerBlendedQuery.supports(ProviderBlendedQueryViewCapability.MIXED_FORMULAS);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(22)]
		public bool supportsMixedRestrictions()
		{
			// Same forwarding as the formulas check, but for the mixed-restrictions capability.
			return providerBlendedQuery.supports(ProviderBlendedQueryViewCapability.MIXED_RESTRICTIONS);
		}
	}
}
