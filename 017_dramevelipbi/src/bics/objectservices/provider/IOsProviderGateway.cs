using System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using System;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.provider
{

	/// <summary>
	/// @version 7.0
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.service.ISystemService"})]
	public interface IOsProviderGateway : ISystemService, IServiceBase, IService, ISessionBoundObject
	{


		/// <summary>
		/// The service type is used to register and retrieve the service in the session container.
		/// 
		/// @dramevel.ip.bi.revision      $Revision: #1 $
		/// @dramevel.ip.bi.date          $Date: 2014/12/04 $
		/// @dramevel.ip.bi.dc         	$DateTime: 2008/12/19 12:44:07 $
		/// </summary>
		[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderGatewayDescription;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderGateway;>;")]
		public static readonly ServiceType SERVICE_TYPE = ServiceType.create("BICS_PROVIDER_OBJECT_SERVICES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsProviderGateway).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsProviderGatewayDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.provider.impl.OsProviderGatewayDescription).TypeHandle));


		/// <summary>
		/// create the top node in the object services provider
		/// ObjectServices tree. This is typically an
		/// IvirOsProviderNodeSystem in Webi or IvirOsProviderNodeSystem
		/// in CrystalDesign.
		/// 
		/// @return the top node
		/// </summary>
		IOsProviderNodeSystem createProviderSystemNode();

		/// <summary>
		/// create a virtual node in the object services tree.
		/// A virtual node will always return an IVirOsProviderNodeSystem
		/// that can be used to display the meta objects available via the
		/// repository of the system.
		/// </summary>
		/// <param name="ont"> node to create </param>
		/// <param name="id"> id of node to create </param>
		/// <param name="system"> target system of virtual node ("mysystem" | "mysystem/userspace") </param>
		/// <returns> IvirOsProviderNodeSystem virtual node linking to the system's repository
		///         root. </returns>
		IOsProviderNode createProviderVirtualNode(OsNodeType ont, string id, string system);
	}

}
