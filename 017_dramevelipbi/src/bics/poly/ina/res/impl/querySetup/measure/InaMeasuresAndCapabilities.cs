/*
 * Holds a list of measures together with a capabilities object built once from this holder and the
 * measure names; both getters return those stored references.
 */
using java.util;
using dramevel.ip.bi.bics.poly.api.capabilities.query;
using dramevel.ip.bi.bics.poly.api.response.querySetup;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
	public class InaMeasuresAndCapabilities : java.lang.Object, IPolyMeasuresAndCapabilities
	{
		private List measures;

		private IPolyCapabilitiesFromQueryMeasures capabilities;

		internal InaMeasuresAndCapabilities(List measures, List measureNames)
		{
			this.measures = measures;
			// measures is assigned first, so the instance passed here already holds its list.
			this.capabilities = new QueryMeasuresCapabilities(this, measureNames);
		}

		public virtual List getMeasures()
		{
			return this.measures;
		}

		public virtual IPolyCapabilitiesFromQueryMeasures getMeasureCapabilities()
		{
			return this.capabilities;
		}
	}
}
