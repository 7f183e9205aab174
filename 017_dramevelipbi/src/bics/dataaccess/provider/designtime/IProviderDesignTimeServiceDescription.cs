/*
 * Describes a design-time provider service that is bound to a session and is a system service
 * description. It adds two flags, set with setReadHierarchies and setReadMembers and read back
 * with areHierarchiesRead and areMembersRead.
 */
using IKVM.Attributes;
using System;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{

	/// <summary>
	/// The Java generic signature binds the system service description to
	/// IProviderDesignTimeService as its service type.
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.base.application.service.ISystemServiceDescription"})]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDesignTimeService;>;")]
	public interface IProviderDesignTimeServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		void setReadHierarchies(bool b);

		void setReadMembers(bool b);

		bool areHierarchiesRead();

		bool areMembersRead();
	}
}
