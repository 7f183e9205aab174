/*
 * Describes a documents selection service, identified by the service type constant given to the
 * base. Callers set a selector and a service version after construction; until then they are null
 * and zero. Equality depends on selector identity and the system alias, and the hash adds the
 * alias hash to the selector hash. The service version plays no part in either.
 */
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection.impl
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionServiceDescription" })]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/IDocumentsSelectionService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/IDocumentsSelectionServiceDescription;")]
	public class DocumentsSelectionServiceDescription : BaseSystemServiceDescription, dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionServiceDescription, ISystemServiceDescription, IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Compared by reference in equals, not by value.
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector;

		private int serviceVersion;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 164, 107 })]
		public DocumentsSelectionServiceDescription()
			: base(dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionService.SERVICE_TYPE)
		{
		}

		// Equal when the selectors are the same instance and both aliases are null. In every other
		// case the selectors still have to be the same instance, and the other alias has to be
		// non-null and string-equal to this alias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 107, 103, 159, 45 })]
		public override bool equals(object obj)
		{
			// Any object that does not implement the description interface is unequal, including
			// null.
			if (obj is dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionServiceDescription)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionServiceDescription documentsSelectionServiceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionServiceDescription)obj;
				if (this.selector != (object)documentsSelectionServiceDescription.getSelector() || documentsSelectionServiceDescription.getSystemAlias() != null || getSystemAlias() != null)
				{
					// For example, with one shared selector, aliases "A" and "A" pass this test
					// and the method returns true. If this alias is "A" and the other alias is
					// null, the test rejects the pair.
					if (this.selector != (object)documentsSelectionServiceDescription.getSelector() || documentsSelectionServiceDescription.getSystemAlias() == null || !java.lang.String.instancehelper_equals(documentsSelectionServiceDescription.getSystemAlias(), getSystemAlias()))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(39)]
		public override int hashCode()
		{
			// Both the system alias and the selector are dereferenced here, so this throws when
			// either of them is null.
			return getSystemAlias().GetHashCode() + this.selector.GetHashCode();
		}

		public virtual void setSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector)
		{
			this.selector = selector;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector()
		{
			return this.selector;
		}

		public virtual void setServiceVersion(int serviceVersion)
		{
			this.serviceVersion = serviceVersion;
		}

		public virtual int getServiceVersion()
		{
			return serviceVersion;
		}
	}
}
