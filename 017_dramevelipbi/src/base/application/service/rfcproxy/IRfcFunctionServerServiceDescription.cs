using pritatix;
using System;

namespace dramevel.ip.bi.@base.application.service.rfcproxy
{

	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	/// <summary>
	/// Service description for an RFC function server, tied to a session.
	/// </summary>
	public interface IRfcFunctionServerServiceDescription : IServiceDescription/*<IRfcServerFunctionListener>*/, ISessionBoundObject
	{
		/// <summary>
		/// Legacy service type that pairs this description with the function listener.
		/// </summary>
		[Obsolete]
		static readonly ServiceType RFC_FUNCTION_MODULE = new ServiceType<IRfcFunctionServerServiceDescription, IRfcServerFunctionListener>();

		void setFunctionName(string functionName);
	}
}
