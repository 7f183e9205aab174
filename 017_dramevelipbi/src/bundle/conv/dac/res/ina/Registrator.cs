/*
 * Registers the INA implementations of the BICS provider services when the bundle initializes.
 * Each addService call pairs a service key with the "INA" variant and the type that implements it.
 */
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.service.baemigration;
using dramevel.ip.bi.bics.service.connection.ina.impl;

namespace dramevel.ip.bi.bundle.conv.dac.res.ina
{
	public class Registrator : RegistratorBase
	{
		public Registrator ( global::dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase ) : base ( activatorBase )
		{
		}

		public override void initialize ()
		{
			// INAQueryView serves both the selector key and the query view key.
			this.addService ( "BICS_PROVIDER_SELECTOR", "INA", typeof ( INAQueryView ) );
			this.addService ( "BICS_PROVIDER_QUERY_VIEW", "INA", typeof ( INAQueryView ) );
			this.addService ( "BICS_PROVIDER_BLENDED_QUERY_VIEW", "INA", typeof ( INABlendedQueryView ) );
			this.addService ( "BICS_PROVIDER_OBJECT_SERVICES", "INA", typeof ( INAObjectServices ) );
			this.addService ( "BICS_BAE_MIGRATION_SERVICE", "INA", typeof ( BAEMigrationService ) );
			this.addService ( "BICS_PROVIDER_BUNDLE_SERVICE", "INA", typeof ( INAPreparationService ) );
			this.addService ( "SYSTEM_CAPABILITIES", "INA", typeof ( INACapabilityService ) );
		}
	}
}
