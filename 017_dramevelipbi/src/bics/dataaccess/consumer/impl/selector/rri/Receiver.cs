/*
 * Adapts an arbitrary provider object to IReceiver. If the object passed in is a receiver, it is
 * kept and calls are forwarded to it, with the sender first unwrapped to its provider object where
 * possible. If it is not, providerReceiver stays null: isApplicable and hasAlternativeName then
 * answer false, and the name and text getters answer null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.rri.IReceiver"
	})]
	public class Receiver : java.lang.Object, IReceiver, IObject
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			178,
			107,
			140,
			107,
			199
		})]
		private ISender getSender(ISender originalSender)
		{
			// A sender that offers a provider object is replaced by that object only if the object
			// is itself an ISender. Otherwise the original sender is passed through unchanged.
			if (originalSender is IObjectProviderAccess)
			{
				object providerSender = ((IObjectProviderAccess)originalSender).getProviderObject();
				if (providerSender is ISender)
				{
					return (ISender)providerSender;
				}
			}
			return originalSender;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			165,
			104,
			107,
			140
		})]
		public Receiver(object providerReceiver)
		{
			// Any other object, including null, leaves providerReceiver null.
			if (providerReceiver is IReceiver)
			{
				this.providerReceiver = (IReceiver)providerReceiver;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			2,
			107,
			162
		})]
		public virtual bool isApplicable(ISender sender)
		{
			if (this.providerReceiver == null)
			{
				return false;
			}
			// The provider receiver sees the unwrapped sender, not the wrapper this method was
			// called with.
			return this.providerReceiver.isApplicable(this.getSender(sender));
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(64)]
		public virtual IResult processRRI(ISender sender)
		{
			return this.providerReceiver.processRRI(this.getSender(sender));
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			22,
			107,
			162
		})]
		public virtual string getName()
		{
			if (this.providerReceiver == null)
			{
				return null;
			}
			return this.providerReceiver.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			34,
			107,
			162
		})]
		public virtual bool hasAlternativeName()
		{
			if (this.providerReceiver == null)
			{
				return false;
			}
			return this.providerReceiver.hasAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			46,
			107,
			162
		})]
		public virtual string getAlternativeName()
		{
			if (this.providerReceiver == null)
			{
				return null;
			}
			return this.providerReceiver.getAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			58,
			107,
			162
		})]
		public virtual string getText()
		{
			if (this.providerReceiver == null)
			{
				return null;
			}
			return this.providerReceiver.getText();
		}

		// Null when the constructor argument was not an IReceiver; it is never reassigned after
		// construction.
		private IReceiver providerReceiver;
	}
}
