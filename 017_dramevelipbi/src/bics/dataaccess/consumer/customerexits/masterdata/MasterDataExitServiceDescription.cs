/*
 * Describes the master data exit service, and its only work is to pass
 * IMasterDataExit.SERVICE_TYPE to BaseServiceDescription. Every instance therefore carries that
 * same service type. It derives from the plain base description, not the one with a variable
 * container used by the planning function description.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/" +
		"dataaccess/consumer/customerexits/masterdata/IMasterDataExit;>;Lcom/sap/ip/bi/b" +
		"ics/dataaccess/consumer/customerexits/masterdata/IMasterDataExitServiceDescrip" +
		"tion;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterData" +
		"ExitServiceDescription" })]
	public class MasterDataExitServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExitServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// The service type comes from the constant, so no instance can be given a different one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 156, 107 })]
		public MasterDataExitServiceDescription()
			: base(global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit.SERVICE_TYPE)
		{
			// empty
		}
	}
}
