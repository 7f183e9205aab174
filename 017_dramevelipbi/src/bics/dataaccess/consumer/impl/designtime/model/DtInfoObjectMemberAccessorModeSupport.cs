/*
 * Adapts a provider's member access modes for consumers. The supported modes are copied once from
 * the provider into a locked list that later calls reuse, while the current and default modes are
 * read from the provider on every call. Reading the current mode falls back to the default, and
 * the default falls back to the first supported mode. Setting a mode first checks it against the
 * supported list, then forwards it to the provider only when it differs from the current one.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.exceptions;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	public class DtInfoObjectMemberAccessorModeSupport : java.lang.Object
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IProviderMemberAccessModeSupport providerObject;

		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
		private IModifiableListBase modes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 171, 104, 103 })]
		public DtInfoObjectMemberAccessorModeSupport(IProviderMemberAccessModeSupport providerObject)
		{
			this.providerObject = providerObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 181, 107, 108, 114, 120, 45, 168, 140 })]
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consume" +
			"r/selector/IMemberAccessMode;>;")]
		public virtual IUnmodifiableList getSupportedMemberAccessModes()
		{
			// The list is built only once, so later changes to the provider's mode list are not
			// picked up by later calls.
			if (modes == null)
			{
				global::java.util.List memberAccessModes = providerObject.getMemberAccessModes();
				modes = ModifiableList.createModifiableList((ISessionAnchor)null, memberAccessModes.size());
				java.util.Iterator iterator = memberAccessModes.iterator();
				while (iterator.hasNext())
				{
					IMemberAccessMode ima = (IMemberAccessMode)iterator.next();
					((IModifiableList)modes).add(ima);
				}
				// The list is locked after filling and keeps the provider's order, so index 0
				// below is the provider's first mode.
				modes.setLocked(true);
			}
			return modes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 6, 108, 135, 112, 194, 102, 178 })]
		public virtual IMemberAccessMode getDefaultMemberAccessMode()
		{
			IMemberAccessMode defaultMemberAccessMode = providerObject.getDefaultMemberAccessMode();
			// Called for its side effect of filling modes, which could still be null here
			// otherwise. If the provider has no modes, this method returns null even when the
			// provider names a default.
			getSupportedMemberAccessModes();
			if (!modes.isEmpty())
			{
				if (defaultMemberAccessMode == null)
				{
					return (IMemberAccessMode)modes.get(0);
				}
				return getModeByProviderMode(defaultMemberAccessMode);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 27, 140, 102, 137, 103 })]
		public virtual IMemberAccessMode getMemberAccessMode()
		{
			IMemberAccessMode memberAccessMode = providerObject.getMemberAccessMode();
			if (memberAccessMode != null)
			{
				getSupportedMemberAccessModes();
				return getModeByProviderMode(memberAccessMode);
			}
			return getDefaultMemberAccessMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 47, 103, 113, 108, 140, 101, 144 })]
		public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			getSupportedMemberAccessModes();
			if (modes.contains(mode))
			{
				// This is a reference comparison, so setting the mode already in effect makes no
				// provider call.
				if (getMemberAccessMode() != mode)
				{
					providerObject.setMemberAccessMode(mode);
				}
				return;
			}
			// Thrown for any mode that is not in the supported list.
			throw new BicsProgrammErrorException();
		}

		private IMemberAccessMode getModeByProviderMode(IMemberAccessMode providerMode)
		{
			// Returns the provider's instance unchanged, so callers receive the provider's own
			// mode objects.
			return providerMode;
		}
	}
}
