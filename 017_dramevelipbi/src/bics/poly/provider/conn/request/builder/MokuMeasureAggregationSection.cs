/*
 * Builds one aggregation section for each pre-existing measure in a query view's measure
 * structure, pairing that measure with the aggregation type it reports. The static factory walks
 * the measures, skips any that are not pre-existing, and calls the private constructor for each
 * match, so sections come only from the factory. Each section holds its measure and type for its
 * whole life and exposes both through getters. Equality and hashing both use the pair.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.builder
{

	using IPolyMeasure = dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;
	using PolyDataCellAggregationType = dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType;
	using IPolyMeasureAggregationSection = dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyMeasureAggregationSection;

	using IMokuMeasure = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure;
	using IMokuMeasurePreExisting = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExisting;
	using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;

	public class MokuMeasureAggregationSection : Object, IPolyMeasureAggregationSection
	{

		/// <summary>
		/// Returns a new mutable list in measure-structure order; for example, measures A
		/// (pre-existing), B (not), C (pre-existing) give two sections, A then C.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 167, 102, 127, 2, 120, 107, 104, 250, 61, 232, 70})]
		protected internal static List newInstance(IMokuQueryView qv)
		{
			ArrayList list = new ArrayList();

			// A view with no measure structure yields an empty list instead of failing.
			List measures = qv.getMeasureStructure() != null ? qv.getMeasureStructure().getMembers() : Collections.emptyList();

			Iterator it = measures.iterator();
			while (it.hasNext())
			{
				IMokuMeasure m = (IMokuMeasure) it.next();
				if (m is IMokuMeasurePreExisting)
				{
					IMokuMeasurePreExisting me = (IMokuMeasurePreExisting) m;
					// The measure's own aggregation type is converted to the poly-level type
					// stored in the section.
					list.add(new MokuMeasureAggregationSection(me, me.getMeasureAggregationType().getPolyMeasureAggregation()));
				}
			}

			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 161, 104, 103, 103})]
		private MokuMeasureAggregationSection(IMokuMeasure measure, PolyDataCellAggregationType aggregationType)
		{
			this.measure = measure;
			this.aggregationType = aggregationType;
		}

		public virtual IPolyMeasure getMeasure()
		{
			return this.measure;
		}

		public virtual PolyDataCellAggregationType getAggregationType()
		{
			return this.aggregationType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 191, 98, 127, 3, 127, 3})]
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			// With both fields null the result is 31 * (31 * 1 + 0) + 0 = 961.
			result = prime * result + ((this.aggregationType == null) ? 0 : this.aggregationType.GetHashCode());
			result = prime * result + ((this.measure == null) ? 0 : this.measure.GetHashCode());
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{7, 103, 130, 102, 130, 107, 130, 103, 113, 130, 107, 107, 130, 118, 130})]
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
			if (!(obj is MokuMeasureAggregationSection))
			{
				return false;
			}
			MokuMeasureAggregationSection other = (MokuMeasureAggregationSection) obj;
			// The aggregation types are compared by reference, so they must be the same instance
			// to be equal.
			if (this.aggregationType != other.aggregationType)
			{
				return false;
			}
			// A null measure equals only another null measure.
			if (this.measure == null)
			{
				if (other.measure != null)
				{
					return false;
				}
			}
			else if (!this.measure.Equals(other.measure))
			{
				return false;
			}
			return true;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuMeasure measure = null;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyDataCellAggregationType aggregationType = null;
	}

}
