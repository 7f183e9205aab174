/*
 * Keeps a consumer's presentation list and a provider's list of requested presentations in step,
 * in either direction. internalToExternal overwrites the consumer list with the provider's
 * requested list. externalToInternal rebuilds the requested list from the consumer list, keeping
 * only entries that are not custom and that the provider supports. Both methods share the
 * inSynchronization flag: a call made while either copy is running, for instance from code that
 * reacts to a list change, returns at once instead of copying back over the lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.base.ISynchronizer" })]
	public class PresentationSynchronizer : java.lang.Object, ISynchronizer
	{
		[LineNumberTable(new byte[]
		{
			159, 172, 104, 103, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PresentationSynchronizer(IModifiableList consumerPresentations, List providerSupportedPresentations, List providerRequestedPresentations)
		{
			this.providerSupportedPresentations = providerSupportedPresentations;
			this.consumerPresentations = consumerPresentations;
			this.providerRequestedPresentations = providerRequestedPresentations;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 183, 107, 103, 107, 114, 
			135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void internalToExternal()
		{
			// The flag is set before the lists are touched, so any re-entrant call made during
			// clear or addAll is skipped.
			if (!this.inSynchronization)
			{
				this.inSynchronization = true;
				// The consumer list is cleared and then refilled, so afterwards it holds exactly
				// the provider's requested entries in the same order.
				this.consumerPresentations.clear();
				((List)this.consumerPresentations).addAll(this.providerRequestedPresentations);
				this.inSynchronization = false;
			}
		}
		
		[LineNumberTable(new byte[]
		{
			4, 107, 103, 139, 115, 114, 124, 
			237, 61, 232, 70, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void externalToInternal()
		{
			if (!this.inSynchronization)
			{
				this.inSynchronization = true;
				// The requested list is rebuilt from scratch each time rather than merged.
				this.providerRequestedPresentations.clear();
				int i = 0;
				// Size is read once before the loop.
				int size = ((List)this.consumerPresentations).size();
				while (i < size)
				{
					Presentation presentation = (Presentation)((List)this.consumerPresentations).@get(i);
					// Example: consumer [A, custom C, B] with supported [A, C] gives requested
					// [A]; C is dropped as custom and B as unsupported.
					if (!presentation.isCustomPresentation() && this.providerSupportedPresentations.contains(presentation))
					{
						this.providerRequestedPresentations.add(presentation);
					}
					i++;
				}
				this.inSynchronization = false;
			}
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List providerSupportedPresentations;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IModifiableList consumerPresentations;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List providerRequestedPresentations;
		// True only while one of the two copy methods is running.
		private bool inSynchronization;
	}
}
