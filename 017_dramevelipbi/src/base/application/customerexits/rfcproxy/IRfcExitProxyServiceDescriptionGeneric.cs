/*
 * A session-bound service description that is generic over a service type A. It holds an array of
 * service type strings and an IRfcProxy, each with a getter and a setter. The Signature attribute
 * restricts A to the exit proxy service interface for Java; in C# the type parameter does not
 * appear.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.@base.application.customerexits.rfcproxy
{
	[Signature("<A::Lcom/sap/ip/bi/base/application/customerexits/rfcproxy/IRfcExitProxyService;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/IServiceDescription<TA;>;")]
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.service.IServiceDescription"})]
	public interface IRfcExitProxyServiceDescriptionGeneric : IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		string[] getServiceTypes();

		// Takes a string array, so one description can name several service types at once.
		void setServiceTypes(string[] sarr);

		IRfcProxy getRfcProxy();

		void setRfcProxy(IRfcProxy irp);
	}
}
