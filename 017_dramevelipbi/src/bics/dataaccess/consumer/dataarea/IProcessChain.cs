/*
 * Exposes a process chain as a system service that is also a data area operation, and gives it a
 * ServiceType for registration.
 */
using java;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    using List = java.util.List;
    using Properties = java.util.Properties;
    using Hashtable = java.util.Hashtable;
    
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;

	/// <seealso cref="IDataAreaOperation"/>
	public interface IProcessChain : ISystemService, IDataAreaOperation
	{
		/// <summary>
		/// Evaluated once, when the interface's static state is initialized. ServiceType.create
		/// gets a null first argument, then IProcessChain, IProcessChainServiceDescription and
		/// ProcessChainServiceDescription, each converted from its .NET type handle to a Java
		/// class.
		/// </summary>
		static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProcessChain).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProcessChainServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProcessChainServiceDescription).TypeHandle));
	}
}
