/*
 * Wraps a map from measure names to measure properties. The map is kept by reference, and
 * getProperty returns null for a name not in it.
 */
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties
{
	public class InaMeasurePropertiesCollection : java.lang.Object, dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection
	{
		private readonly Map properties;

		public InaMeasurePropertiesCollection(Map properties)
		{
			this.properties = properties;
		}

		public dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties getProperty(string measureName)
		{
			return (dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties)(object)properties.@get((object)measureName);
		}

		public virtual Set getMeasureNames()
		{
			// This is the map's live key set, so later changes to the map show in it.
			return properties.keySet();
		}
	}
}
