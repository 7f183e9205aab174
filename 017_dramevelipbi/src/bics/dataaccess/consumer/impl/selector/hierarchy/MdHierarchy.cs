/*
 * Adapts a provider-side hierarchy description for the consumer side and ties it to a
 * characteristic. createMdHierarchy gets an instance from the object factory under the
 * characteristic's session anchor, then calls setupMdHierarchy. Most getters pass straight through
 * to the provider hierarchy. Flag queries are answered by the provider's supports check. Optional
 * details come from a provider interface captured at setup, with fixed defaults when the provider
 * lacks it. A member-access hierarchy is built on first request and cached. Equality and hashing
 * use the name alone.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.@base.constants;


#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
	
	public class MdHierarchy : global::java.lang.Object, IMdHierarchyBase, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy
	{
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getProviderMdHierarchy()
		{
			return this.providerMdHierarchy;
		}
		
		/// <summary>
		/// Set only by setupMdHierarchy. The getters dereference it without a null check, so they
		/// fail if called before setup.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerMdHierarchy;
		
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase characteristic;
		
		/// <summary>
		/// Non-null only when the provider hierarchy also implements the details interface. The
		/// detail getters below fall back to defaults when it is null.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDetailsSupport providerDetailSupport;
		
		/// <summary>
		/// Cache for getMemberAccessHierarchy. It is filled on the first successful call and
		/// returned unchanged afterwards.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy memberAccessHierarchy;
		
		public MdHierarchy() : base()
		{
		}
		
		public static IMdHierarchyBase createMdHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase characteristic, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerHierarchy)
		{
			// The characteristic must be non-null, because its session anchor is read before the
			// object exists. Setup has to follow instantiation, since the factory returns an
			// object whose fields are not yet set.
			dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = characteristic.getSessionAnchor();
			IMdHierarchyBase result = (IMdHierarchyBase)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdHierarchy).TypeHandle));
			result.setupMdHierarchy(characteristic, providerHierarchy);
			return result;
		}
		
		public virtual void setupMdHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase characteristic, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerHierarchy)
		{
			this.providerMdHierarchy = providerHierarchy;
			this.characteristic = characteristic;
			if (providerHierarchy is global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDetailsSupport)
			{
				this.providerDetailSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDetailsSupport)providerHierarchy;
			}
		}
		
		public virtual string getName()
		{
			return this.providerMdHierarchy.getName();
		}
		
		public virtual bool supportsMemberAccess()
		{
			// Both conditions must hold: the provider implements the member-access interface, and
			// it reports support. The short-circuit avoids the cast when the interface is absent.
			return this.providerMdHierarchy is IProviderMdHierarchyMemberAccessSupport && ((IProviderMdHierarchyMemberAccessSupport)this.providerMdHierarchy).supportsMemberAccess();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getMemberAccessHierarchy()
		{
			if (!this.supportsMemberAccess())
			{
				throw new global::java.lang.UnsupportedOperationException("No hierarchy member access support");
			}
			// The cached hierarchy is built only once per instance.
			if (this.memberAccessHierarchy == null)
			{
				// A new characteristic is created from the same selector base and provider
				// characteristic, instead of reusing the stored one. It is then passed, together
				// with this object and the provider's member-access hierarchy, to create the
				// hierarchy.
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase characteristicBase = Characteristic.createCharacteristic(this.characteristic.getSelectorBase(), this.characteristic.getProviderCharacteristic());
				this.memberAccessHierarchy = Hierarchy.createHierarchy(characteristicBase.getSelector(), characteristicBase, this, ((IProviderMdHierarchyMemberAccessSupport)this.providerMdHierarchy).getMemberAccessHierarchy());
			}
			return this.memberAccessHierarchy;
		}
		
		public override bool equals(object obj)
		{
			// Any object implementing the shared object interface with the same name counts as
			// equal, whatever its concrete type.
			return obj is global::dramevel.ip.bi.@base.application.@base.IObject && global::java.lang.@String.instancehelper_equals(this.getName(), (object)((global::dramevel.ip.bi.@base.application.@base.IObject)obj).getName());
		}
		
		public override int hashCode()
		{
			// Uses the name's hash, so equal names give equal hash codes, consistent with equals.
			return this.getName().GetHashCode();
		}
		
		public virtual ISessionAnchor getSessionAnchor()
		{
			// This class has no anchor field of its own; the characteristic's anchor is always
			// returned.
			return this.characteristic.getSessionAnchor();
		}
		
		public virtual bool hasAlternativeName()
		{
			return this.providerMdHierarchy.hasAlternativeName();
		}
		
		public virtual string getAlternativeName()
		{
			return this.providerMdHierarchy.getAlternativeName();
		}
		
		public virtual int getDefaultDrillLevel()
		{
			return this.providerMdHierarchy.getDefaultDrillLevel();
		}
		
		public virtual global::java.util.Date getValidFrom()
		{
			// When the provider lacks the validity-span capability, this returns null regardless
			// of what the provider would report. getValidTo follows the same rule.
			return this.hasValidityTimeSpan() ? this.providerMdHierarchy.getValidFrom() : ((global::java.util.Date)null);
		}
		
		public virtual global::java.util.Date getValidTo()
		{
			return this.hasValidityTimeSpan() ? this.providerMdHierarchy.getValidTo() : ((global::java.util.Date)null);
		}
		
		public virtual bool hasValidityTimeSpan()
		{
			return this.providerMdHierarchy.supports(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN);
		}
		
		public virtual bool isTimeDependent()
		{
			return this.providerMdHierarchy.supports(ProviderMdHierarchyCapability.IS_TIME_DEPENDENT);
		}
		
		public virtual bool supportsNoneUniqueLeaves()
		{
			return this.providerMdHierarchy.supports(ProviderMdHierarchyCapability.NONE_UNIQUE_LEAVES);
		}
		
		public virtual string getVersion()
		{
			return this.providerMdHierarchy.getVersion();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic getMdCharacteristic()
		{
			return this.characteristic;
		}
		
		public virtual string getText()
		{
			return this.providerMdHierarchy.getText();
		}
		
		public virtual string getHierarchyName()
		{
			return this.providerMdHierarchy.getHierarchyName();
		}
		
		public virtual object getProviderObject()
		{
			return this.providerMdHierarchy;
		}
		
		public virtual Alignment getDefaultNodeAlignment()
		{
			// Without detail support, the defaults are TOP alignment, no posted nodes, no
			// visibility change, and VISIBLE.
			if (this.providerDetailSupport == null)
			{
				return Alignment.TOP;
			}
			return this.providerDetailSupport.getDefaultNodeAlignment();
		}
		
		public virtual bool supportsPostedNodes()
		{
			if (this.providerDetailSupport == null)
			{
				return false;
			}
			return this.providerDetailSupport.supportsPostedNodes();
		}
		
		public virtual bool supportsMemberOfPostedNodeVisibilityChange()
		{
			if (this.providerDetailSupport == null)
			{
				return false;
			}
			return this.providerDetailSupport.supportsMemberOfPostedNodeVisibilityChange();
		}
		
		public virtual Visibility getDefaultForMemberOfPostedNodeVisibility()
		{
			if (this.providerDetailSupport == null)
			{
				return Visibility.VISIBLE;
			}
			return this.providerDetailSupport.getDefaultForMemberOfPostedNodeVisibility();
		}
		
		public virtual bool isTransient()
		{
			// A hierarchy counts as transient exactly when the provider reports the ad hoc
			// capability.
			return this.providerMdHierarchy.supports(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY);
		}
	}
}
