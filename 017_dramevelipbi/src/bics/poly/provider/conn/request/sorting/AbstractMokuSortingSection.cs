/*
 * Immutable pairing of a sorting direction with a dimension that serves as a poly sorting section,
 * with value equality over both fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
namespace dramevel.ip.bi.bics.poly.provider.conn.request.sorting
{

	public class AbstractMokuSortingSection : java.lang.Object, IPolySortingSection
	{
		private readonly PolySortingDirection direction;
		private readonly IMokuDimension dimension;

		/// <summary>
		/// Combines the fields as 31 * (31 + dimension hash) + direction hash, with 0 for a null
		/// field; for example, a null dimension with direction hash 5 gives 31 * 31 + 5 = 966.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public override int hashCode()
		{
			int hash = 1;
			hash = 31 * hash + (dimension != null ? ((java.lang.Object)dimension).GetHashCode() : 0);
			hash = 31 * hash + ((object)direction != null ? direction.GetHashCode() : 0);
			return hash;
		}

		/// <summary>
		/// Dimensions are compared with Equals, with null matching only null, while directions must
		/// be the same object; instances of subclasses also pass the type check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public override bool equals(object obj)
		{
			if ((object)this == obj)
				return true;
			if (obj == null)
				return false;
			if (!(obj is AbstractMokuSortingSection))
				return false;
			AbstractMokuSortingSection other = (AbstractMokuSortingSection)obj;
			if (dimension == null)
			{
				if (other.dimension != null)
					return false;
			}
			else
				if (!((java.lang.Object)dimension).Equals((object)other.dimension))
					return false;
			if ((object)direction != (object)other.direction)
				return false;
			return true;
		}

		public virtual IMokuDimension getDimension()
		{
			return dimension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public AbstractMokuSortingSection(PolySortingDirection direction, IMokuDimension dimension)
		{
			this.direction = direction;
			this.dimension = dimension;
		}
		public virtual PolySortingDirection getDirection()
		{
			return direction;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IPolyDimension getPolyDimension()
		{
			return this.getDimension();
		}
		
		/// <summary>
		/// Explicit interface member that returns the same dimension, typed as IPolyDimension,
		/// through getPolyDimension.
		/// </summary>
		IPolyDimension dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSection.getDimension()
		{
			return this.getPolyDimension();
		}
	}
}
