/*
 * Abstract base for system services that adds only setup paths on top of BaseService. Besides a
 * parameterless constructor, it has one that also passes a resource description to setupService,
 * so getSystemDescription can return it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.service.@base
{
	/// <summary>
	/// Basic system service implementing all job to care about service initialization.
	/// Subclusses should extend this Basic ISystemService to include singleton functionality.
	/// </summary>
	[Signature("<S::Lcom/sap/ip/bi/base/application/service/ISystemService;>Lcom/sap/ip/bi/base/application/service/base/BaseService<TS;>;Lcom/sap/ip/bi/base/application/service/ISystemService;")]
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public abstract class BaseSystemService : BaseService, ISystemService, IServiceBase, IService, ISessionBoundObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseSystemService() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<TS;>;Lcom/sap/ip/bi/base/application/IApplicationBase;)V")]
		public BaseSystemService(IServiceResourceDescription systemDescription, ISystemServiceDescription serviceDescription, IApplicationBase application)
		{
			// The application must be non-null, because its service manager is read. Unlike the
			// BaseService constructors, this one forwards the resource description.
			setupService(serviceDescription, application.getServiceManager(), application, systemDescription);
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		IApplication IService.getApplication()
		{
			// Satisfies the interface member by returning the application stored during setup.
			return getApplication();
		}
	}
}
