/*
 * Describes the system service for the IBAEMigrationService type. All behaviour comes from
 * BaseSystemServiceDescription; this class only fixes the service type it is created with.
 */
namespace dramevel.ip.bi.bics.service.baemigration
{
	using BaseSystemServiceDescription = dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription;
	using IKVM.Attributes;
	
	
	[Implements(new string[] {
		"dramevel.ip.bi.bics.service.baemigration.IBAEMigrationServiceDescription"})]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/bics/service/baemigration/IBAEMigrationService;>;Lcom/sap/ip/bi/bics/service/baemigration/IBAEMigrationServiceDescription;")]
	public class BAEMigrationServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IBAEMigrationServiceDescription, global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription, global::dramevel.ip.bi.@base.application.service.IServiceDescription, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Takes no arguments, so every instance is bound to the same SERVICE_TYPE constant of
		// IBAEMigrationService, passed once to the base constructor.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
				159,
				158,
				139})]
		public BAEMigrationServiceDescription()
			: base(IBAEMigrationService.SERVICE_TYPE)
		{
		}
	}
}
