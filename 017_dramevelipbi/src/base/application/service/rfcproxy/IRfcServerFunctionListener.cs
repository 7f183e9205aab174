using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.session;
using System;
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{

	/// <summary>
	/// This interface has to be implemented by all classes that wish to receive
	/// RFC-Callbacks.
	/// 
	/// @version 7.0
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunctionListener", "dramevel.ip.bi.base.application.service.IService"})]
	public interface IRfcServerFunctionListener : IRfcFunctionListener, IService, ISessionBoundObject
	{
		/// <summary>
		/// The service type is used to register and retrieve the service in the session container.
		/// 
		/// @dramevel.ip.bi.revision $Revision: #1 $
		/// @dramevel.ip.bi.date     $Date: 2014/12/04 $
		/// @dramevel.ip.bi.dc       $DateTime: 2009/01/14 14:35:50 $
		/// </summary>
		[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcFunctionServerServiceDescription;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcServerFunctionListener;>;")]
		public static readonly ServiceType SERVICE_TYPE = ServiceType.create(null, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcServerFunctionListener).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRfcFunctionServerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcFunctionModuleServiceDescription).TypeHandle));

		/// <param name="irf"> function for which to call back </param>
		void handleRequest(IRfcFunction irf);
	}

}
