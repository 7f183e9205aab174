/*
 * Joins the core service, system service and version contracts into one service interface and
 * defines the ServiceType under which it is registered.
 */
using java;
using dramevel.ip.bi.@base.application.service.version;

namespace dramevel.ip.bi.@base.application.service.version
{
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ICoreService = dramevel.ip.bi.@base.service.ICoreService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	public interface IVersionService : ICoreService, ISystemService, IVersion
	{
		/// <summary>
		/// Created with a null first argument. The service interface, its description interface and
		/// VersionServiceDescription are each converted from a .NET type handle into a Java class
		/// for ServiceType.create.
		/// </summary>
		static readonly ServiceType SERVICE_TYPE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVersionService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVersionServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(VersionServiceDescription).TypeHandle));
	}
}
