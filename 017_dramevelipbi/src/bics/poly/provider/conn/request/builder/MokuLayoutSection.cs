/*
 * Captures what a result-set request lays out: the measures to return, the characteristics on the
 * rows and columns axes, and whether measure filters apply. newLayout gathers these from a query
 * view and wraps them in an instance. equals and hashCode compare all three fields, so two layouts
 * built from the same state count as equal.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.builder
{


	using IPolyDrillable = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;
	using IPolyMeasure = dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;
	using IPolyLayoutSection = dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLayoutSection;
	using PolyAxis = dramevel.ip.bi.bics.poly.api.util.PolyAxis;
	using PolyAxisMapList = dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList;
	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using IMokuMeasure = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure;
	using IMokuMeasureRuntime = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureRuntime;
	using IMokuMeasureStructure = dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure;
	using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;

	using NullPointerException = java.lang.NullPointerException;
	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;
	using Iterator = java.util.Iterator;
	using List = java.util.List;

	public class MokuLayoutSection : java.lang.Object, IPolyLayoutSection
	{
		private List polyMeasures;
		private PolyAxisMapList drillables;
		private bool measureFilters;

		/// <summary>
		/// Stores the given list and axis map by reference without copying them.
		/// </summary>
		public MokuLayoutSection(List polyMeasures, PolyAxisMapList drillables, bool hasMeasureFilters)
		{
			this.polyMeasures = polyMeasures;
			this.drillables = drillables;
			this.measureFilters = hasMeasureFilters;
		}

		protected internal static IPolyLayoutSection newLayout(IMokuQueryView qv, bool hasMeasureFilters)
		{
			IMokuMeasureStructure dataMeasureStructure = qv.getMeasureStructure();
			// A query view without a measure structure is treated as having no measures.
			List queryViewMeasures = dataMeasureStructure != null ? dataMeasureStructure.getMembersInResultSet() : Collections.emptyList();
			List polyMeasures = new ArrayList(queryViewMeasures.size());
			Iterator iterator = queryViewMeasures.iterator();
			while (iterator.hasNext())
			{
				IMokuMeasure mokuMeasure = (IMokuMeasure) iterator.next();
				// Runtime measures that report themselves invalid are dropped silently. Any other
				// measure lacking a poly measure aborts the build with NullPointerException.
				if (mokuMeasure is IMokuMeasureRuntime && !((IMokuMeasureRuntime) mokuMeasure).isValid())
				{
					continue;
				}
				IPolyMeasure polyMeasure = mokuMeasure.getPolyMeasure();
				if (polyMeasure == null)
				{
					throw new NullPointerException();
				}
				polyMeasures.add(polyMeasure);
			}

			// The background measure is added only when the structure listed no members at all. If
			// members existed but were all skipped as invalid, the list stays empty; for example,
			// two invalid runtime measures give an empty measure list.
			if (queryViewMeasures.isEmpty())
			{
				IPolyMeasure backgroundMeasure = dataMeasureStructure != null ? dataMeasureStructure.getBackgroundMeasure() : null;
				if (backgroundMeasure != null)
				{
					polyMeasures.add(backgroundMeasure);
				}
			}

			// Drillables come from the rows and columns axis characteristics, passed in that
			// order.
			PolyAxisMapList drillables = PolyAxisMapList.getInstance(qv.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics(), qv.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics());

			return new MokuLayoutSection(polyMeasures, drillables, hasMeasureFilters);
		}

		public virtual List getMeasures()
		{
			return polyMeasures;
		}

		public virtual List getDrillables(PolyAxis axis)
		{
			return (List) drillables.get(axis);
		}

		public virtual bool hasMeasureFilters()
		{
			return measureFilters;
		}

		/// <summary>
		/// Combines the three fields with factor 31 in the order drillables, filter flag, measures.
		/// The flag contributes 1231 or 1237, and a null field contributes 0.
		/// </summary>
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((drillables == null) ? 0 : drillables.hashCode());
			result = prime * result + (measureFilters ? 1231 : 1237);
			result = prime * result + ((polyMeasures == null) ? 0 : polyMeasures.GetHashCode());
			return result;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// The is check lets subclass instances compare equal to this type.
			if (!(obj is MokuLayoutSection))
			{
				return false;
			}
			MokuLayoutSection other = (MokuLayoutSection) obj;
			if (drillables == null)
			{
				if (other.drillables != null)
				{
					return false;
				}
			}
			else if (!drillables.equals(other.drillables))
			{
				return false;
			}
			if (measureFilters != other.measureFilters)
			{
				return false;
			}
			if (polyMeasures == null)
			{
				if (other.polyMeasures != null)
				{
					return false;
				}
			}
			else if (!polyMeasures.Equals(other.polyMeasures))
			{
				return false;
			}
			return true;
		}
	}

}
