/*
 * Describes a session-bound service whose description can be given a function name. It also
 * exposes a ServiceType that links the listener interface to this description and its
 * implementation.
 */
using java;
using System;

namespace dramevel.ip.bi.@base.application.service.rfcproxy
{

	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	public interface IRfcFunctionServerServiceDescription : IServiceDescription/*<IRfcServerFunctionListener>*/, ISessionBoundObject
	{
		/// <summary>
		/// IRfcServerFunctionListener is passed first as the service class, and this description
		/// interface is passed second.
		/// </summary>
		[Obsolete]
		static readonly ServiceType RFC_FUNCTION_MODULE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcServerFunctionListener).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcFunctionServerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcFunctionModuleServiceDescription).TypeHandle));

		void setFunctionName(string functionName);
	}
}
