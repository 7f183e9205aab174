/*
 * Opens design-time queries on one system by going through a provider-side design-time service.
 * isApplicable creates that provider service the first time it is called. It builds a provider
 * description from this service's system alias and its hierarchy and member read flags.
 * createQuery needs that provider service to exist. It uppercases the query name and wraps the
 * provider's result in a DtQuery. It turns the provider's not-found and not-authorized exceptions
 * into consumer exceptions, and a statistic event is timed around the whole call. destroy hands
 * the provider service back to the application's service management, and the explicit interface
 * members forward to createQuery.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.statistic;
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeService;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeService"
	})]
	public class DesignTimeService : dramevel.ip.bi.@base.application.service.@base.BaseSystemService, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeService, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Provider service that createQuery depends on. It is null until isApplicable has run and
		// again after destroy, so isApplicable must succeed before createQuery is called.
		private dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeService providerService;
		[LineNumberTable(new byte[]
		{
			14, 159, 7, 119, 255, 84, 70, 241, 
			58, 102, 98, 127, 36, 98, 127, 27, 
			98, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtQuery createQuery(string queryName)
		{
			// The event is named after the caller's query name, e.g. "Create design time query
			// sales". The finally block ends it on success and on both translated exceptions.
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.getApplication().getStatisticManager().startProfilingEvent(new java.lang.StringBuilder("Create design time query ").append(queryName).ToString());
			try
			{
				// The name is uppercased with the English locale so that the result does not
				// depend on the default locale; "sales_q1" becomes "SALES_Q1".
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery dtQueryInfo = this.providerService.createDesignTimeQuery(java.lang.String.instancehelper_toUpperCase(queryName, java.util.Locale.ENGLISH));
				return new DtQuery(this.getApplication(), dtQueryInfo);
			}
			catch (dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions.BicsDtResourceNotFoundException ex)
			{
				dramevel.ip.bi.bics.exceptions.BicsDtObjectNotFoundException.flx();
				// The message argument is the caller's original name, not the uppercased one, and
				// the provider exception is kept as the cause.
				throw new BicsDtObjectNotFoundException("QueryNotFound", new object[]
				{
					queryName
				}, ex);
			}
			catch (dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions.BicsDtResourceNotAuthorizedException ex2)
			{
				dramevel.ip.bi.bics.exceptions.BicsDtNotAuthorizedException.hrq();
				// Same translation as above, for a query the user may not access: the original
				// name goes in the message and the provider exception is kept as the cause.
				throw new BicsDtNotAuthorizedException("QueryNotAuthorized", new object[]
				{
					queryName
				}, ex2);
			}
			finally
			{
				this.getApplication().getStatisticManager().endEvent(statisticEvent);
			}
		}
		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignTimeService()
		{
		}
		[LineNumberTable(new byte[]
		{
			159, 174, 139, 108, 118, 103, 118, 150, 
			184
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isApplicable()
		{
			// The provider service is built only on the first call. Later calls only report
			// whether it exists.
			if (this.providerService == null)
			{
				string systemAlias = this.getSystemDescription().getSystemAlias();
				dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeServiceDescription providerServiceDescription = (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeServiceDescription)dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeService.SERVICE_TYPE.createServiceDescription(this.getSessionAnchor());
				providerServiceDescription.setSystemAlias(systemAlias);
				// The read flags come from this service's own description, which is cast to
				// IDesignTimeServiceDescription. Any other description type makes the cast throw.
				providerServiceDescription.setReadHierarchies(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeServiceDescription)this.getServiceDescription()).areHierarchiesRead());
				providerServiceDescription.setReadMembers(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeServiceDescription)this.getServiceDescription()).areMembersRead());
				// The application is cast to IServiceManagement and this service is passed as the
				// requester, which matches the releaseService call in destroy.
				this.providerService = (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDesignTimeService)((dramevel.ip.bi.@base.application.service.IServiceDescription)providerServiceDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement)this.getApplication(), this);
			}
			// If createService returned null, this reports the service as not applicable, and a
			// later call tries to create the provider service again.
			return this.providerService != null;
		}
		public override void initialization()
		{
		}
		public override bool isShareable()
		{
			return true;
		}
		[LineNumberTable(new byte[]
		{
			9, 107
		})]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
		}
		[LineNumberTable(new byte[]
		{
			29, 102, 107, 114, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// The base teardown runs first. If the application is already gone, the provider
			// reference is left as it is.
			base.destroy();
			if (this.getApplication() != null)
			{
				((dramevel.ip.bi.@base.application.service.IServiceManagement)this.getApplication()).releaseService((dramevel.ip.bi.@base.application.service.IService)this.providerService, this);
				// Clearing the field means a later isApplicable would build a new provider
				// service.
				this.providerService = null;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("createQuery", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDtQuery __n26f5927c670e99194c7a351c(string s)
		{
			// This overload returns the interface type IDtQuery and only forwards to the concrete
			// createQuery.
			return this.createQuery(s);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDesignTimeService.createQuery(string queryName)
		{
			// The interface call goes through the bridge method above, so any override of
			// createQuery still applies.
			return this.__n26f5927c670e99194c7a351c(queryName);
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return this.__n1756ead56718482edca34106();
		}
	}
}
