/*
 * Declares the abstract base for result-set axis tuple elements, which implements both the
 * tuple-element interface and the destructible interface. getCharacteristicMember forwards to the
 * abstract method __n5738ca5aa7f7c93cb380d1c3, so each subclass decides which member is returned.
 * destroy does nothing here, and subclasses may override it to release their own state.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
	using IKVM.Attributes;
	using global::java.lang;
	using Object = java.lang.Object;
	using String = System.String;

	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement", "dramevel.ip.bi.base.application.base.impl.IDestructible" })]
	abstract public class ProviderRsAxisTupleElementBase : Object, IProviderRsAxisTupleElement, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		[LineNumberTable(9)]
		public ProviderRsAxisTupleElementBase() : base()
		{
		}

		// Has an empty body, so subclasses with nothing to release need no override of their own,
		// and callers may call it on any element.
		public virtual void destroy()
		{
		}

		// Not virtual, so subclasses change the result only through the abstract method it
		// delegates to; whatever that method returns, null included, is passed straight back.
		public IProviderQvCharacteristicMemberBase getCharacteristicMember()
		{
			return __n5738ca5aa7f7c93cb380d1c3();
		}

		// Subclasses give the member with their own type through getCharacteristicMember and
		// implement this bridge with the base type.
		[HideFromReflection]
		public abstract IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3();
	}
}
