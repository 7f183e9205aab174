/*
 * Creates design-time queries that use the service's RFC proxy. initialization reads whether
 * hierarchies and members are read from the service description. isApplicable accepts the service
 * only when the system's capability service reports the DESIGN_TIME capability.
 */
using System;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	public class ProviderDesignTimeService : RfcService, IProviderDesignTimeService
	{
		/// <summary>
		/// Both flags stay false until initialization runs, so queries created before it read
		/// neither.
		/// </summary>
		private bool readHierarchies;
		private bool readMembers;

		public virtual ProviderDtQuery createDesignTimeQuery(System.String queryName)
		{
			return new ProviderDtQuery(queryName, getRfcProxyInternal(), readHierarchies, readMembers);
		}
		
		/// <summary>
		/// The explicit interface method returns the same object as the public overload.
		/// </summary>
		IProviderDtQuery IProviderDesignTimeService.createDesignTimeQuery(System.String queryName)
		{
			return createDesignTimeQuery(queryName);
		}
		
		
		/// <seealso cref="IService.isApplicable">
		/// </seealso>
		public override bool isApplicable()
		{
			if (!base.isApplicable())
				return false;
			
			dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
			if (capabilityService == null)
				return false;
			
			return capabilityService.isSupported(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.DESIGN_TIME);
		}
		
		/// <seealso cref="IService.initialization">
		/// </seealso>
		public override void  initialization()
		{
			base.initialization();
			// The description has to implement IProviderDesignTimeServiceDescription, or the cast
			// throws.
			IProviderDesignTimeServiceDescription serviceDescription = (IProviderDesignTimeServiceDescription) getServiceDescription();
			this.readHierarchies = serviceDescription.areHierarchiesRead();
			this.readMembers = serviceDescription.areMembersRead();
		}
	}
}
