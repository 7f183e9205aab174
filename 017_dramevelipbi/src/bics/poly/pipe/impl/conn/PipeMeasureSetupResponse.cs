/*
 * Adapts a connection measure setup to the measure setup response interface by binding it to one
 * measure factory. Each method forwards to the wrapped setup: measures and capabilities get the
 * shared PipeUnitFactory instance, and the measure structure gets the ancillary factory taken from
 * the measure factory. Nothing is cached, so every call asks the setup again.
 */
using System;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{

	using IPolyMeasureSetupResponse = dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasureSetupResponse;
	using IPolyMeasureStructure = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure;
	using IPolyMeasureStructureFactory = dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory;
	using IConnMeasureFactory = dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory;
	using IConnMeasureSetup = dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnMeasureSetup;
	using PipeUnitFactory = dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory.PipeUnitFactory;

	public class PipeMeasureSetupResponse : java.lang.Object, IPolyMeasureSetupResponse
	{
		private readonly IConnMeasureFactory measureFactory;
		private readonly IConnMeasureSetup measureSetup;

		public PipeMeasureSetupResponse(IConnMeasureFactory measureFactory, IConnMeasureSetup measureSetup)
		{
			this.measureFactory = measureFactory;
			this.measureSetup = measureSetup;
		}

		public virtual dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasuresAndCapabilities newMeasuresAndCapabilities()
		{
			// The unit factory is always the shared pipe instance; only the measure factory varies
			// between instances.
			return measureSetup.newMeasuresAndCapabilities(measureFactory, PipeUnitFactory.INSTANCE);
		}

		public virtual IPolyMeasureStructure newMeasureStructure(IPolyMeasureStructureFactory measureStructureFactory)
		{
			// The ancillary factory is read from the measure factory on each call, so both results
			// rely on the same measure factory.
			return measureSetup.newMeasureStructure(measureStructureFactory, measureFactory.getAncillaryFactory());
		}
	}

}
