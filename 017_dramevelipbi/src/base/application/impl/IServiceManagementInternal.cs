/*
 * Internal side of service management. It lists IServiceBase objects, is set up with a session
 * anchor, an IApplicationBase and a flag, writes service and support information to an IDomWriter,
 * and can be destroyed. The list element type is recorded only in the Signature attribute.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.@base.application.impl
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.service.IServiceManagement",
		"dramevel.ip.bi.base.application.base.impl.IDestructible"})]
	public interface IServiceManagementInternal : IServiceManagement, ISessionBoundObject, IDestructible
	{
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/IServiceBase;>;")]
		global::java.util.List getServices();

		// Takes the session anchor and the application together, so one call binds the management
		// object to both.
		void setupServiceManagement(ISessionAnchor isa, IApplicationBase iab, bool b);

		void addServiceInformation(IDomWriter idw);

		void addSupportInformation(IDomWriter idw);
	}
}
