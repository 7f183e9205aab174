/*
 * Finds the first measure structure among a layout's drillables. It searches axes in the order
 * PolyAxis.values() gives them, and each axis's drillables in list order. It returns null when no
 * drillable on any axis is a measure structure.
 */
using System;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.util;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
	public class InaUtils : java.lang.Object
	{
		public static IPolyMeasureStructure getMeasureStructure ( IPolyLayoutSection layout )
		{
			foreach ( PolyAxis axis in PolyAxis.values () )
			{
				List drillables = layout.getDrillables ( axis );
				Iterator it = drillables.iterator ();
				while ( it.hasNext () )
				{
					IPolyDrillable o = (IPolyDrillable) it.next ();

					if ( o is IPolyMeasureStructure )
					{
						return (IPolyMeasureStructure) o;
					}
				}
			}

			return null;
		}
	}
}
