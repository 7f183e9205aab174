/*
 * Exposes a query view's condition capabilities to consumers by wrapping the provider-side
 * capability object passed to the constructor. Every check except supportsConditions is forwarded
 * unchanged to that provider object. supportsConditions merges the provider's separate flags for
 * simple and complex conditions into one answer.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.capabilities
{
	[ImplementsAttribute(new string[] {
			"dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities.IQvCapabilitiesConditions"})    ]
	public class QvCapabilitiesConditions : java.lang.Object , dramevel.ip.bi.bics.dataaccess.consumer.queryview.capabilities.IQvCapabilitiesConditions
	{
		 // Stored without a null check, so a null provider only fails on the first capability
		 // call.
		 [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions
			 providerCapabilities;

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 165, 104, 103})]
		public QvCapabilitiesConditions(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions
			 providerCapabilities)
		{
			QvCapabilitiesConditions _ = this;
			this.providerCapabilities = providerCapabilities;
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(29)]
		public virtual bool supportsConditions()
		{
			// True when either kind is supported: complex false and simple true gives true, and
			// only both false gives false; the simple check runs only when complex is false.
			if (!providerCapabilities.supportsComplexConditions() && !providerCapabilities
				.supportsSimpleConditions())
			{
				return false;
			}
			return true;
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(34)]
		public virtual bool allowsMultipleConditions()
		{
			return providerCapabilities.allowsMultipleConditions();
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(39)]
		public virtual bool allowsMultipleDataCellConditions()
		{
			return providerCapabilities.allowsMultipleDataCellConditions();
		}

		 
		 // Hands back the provider's set itself; no copy is made here, so the caller sees the
		 // provider's object.
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/cons" +
			"tants/Condition$DrillContext;>;")]
		[LineNumberTableAttribute(44)]
		public virtual Set getSupportedContexts()
		{
			return providerCapabilities.getSupportedContexts();
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/base/con" +
			"stants/NumberOperator;>;")]
		[LineNumberTableAttribute(49)]
		public virtual Set getSupportedOperators()
		{
			return providerCapabilities.getSupportedOperators();
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(54)]
		public virtual bool supportsIgnoreNullValues()
		{
			return providerCapabilities.supportsIgnoreNullValues();
		}
	}
}
