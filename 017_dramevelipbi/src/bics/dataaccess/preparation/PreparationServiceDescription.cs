/*
 * Describes the preparation service: the class only hands the preparation service's type constant
 * to BaseServiceDescription and adds no behaviour of its own.
 */
namespace dramevel.ip.bi.bics.dataaccess.preparation
{

	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.application.service.@base;
	using IKVM.Attributes;

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.preparation.IPreparationServiceDescription"
	})]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/preparation/IPreparationService;>;Lcom/sap/ip/bi/bics/dataaccess/preparation/IPreparationServiceDescription;")]
	public class PreparationServiceDescription : BaseServiceDescription, global::dramevel.ip.bi.bics.dataaccess.preparation.IPreparationServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Takes no arguments, so every instance carries the same type,
		// IPreparationService.SERVICE_TYPE.
		[LineNumberTable(new byte[] { 159, 159, 107 })]
		public PreparationServiceDescription()
			: base(IPreparationService.SERVICE_TYPE)
		{
		}
	}
}
