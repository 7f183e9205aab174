/*
 * Adds a presentation to the sort direction and dimension kept by the base class, so that a
 * sorting section can name the presentation to sort by. Equality and hashing first defer to the
 * base class and then fold in the presentation, and two null presentations count as equal. The
 * explicit interface methods return the Moku-typed presentation and dimension under the Poly
 * interface types.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.sorting
{
	using IPolyDimension = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;
	using IPolyPresentation = dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation;
	using IPolySortingSection = dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSection;
	using IPolySortingSectionMember = dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSectionMember;
	using PolySortingDirection = dramevel.ip.bi.bics.poly.api.types.PolySortingDirection;
	using IMokuDimension = dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension;
	using IMokuPresentation = dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation;

	public class MokuSortingSectionMember : AbstractMokuSortingSection, IPolySortingSectionMember, IPolySortingSection
	{
		private IMokuPresentation presentation;

		public MokuSortingSectionMember(PolySortingDirection direction, IMokuDimension dimension, IMokuPresentation presentation) : base(direction, dimension)
		{
			this.presentation = presentation;
		}

		public override int hashCode()
		{
			int a = base.hashCode();
			// Uses the usual 31-multiplier combination. For example, a base hash of 5 and a
			// presentation hash of 7 give 31*5+7 = 162, and a null presentation adds 0.
			a = 31 * a + (presentation != null ? ((java.lang.Object)presentation).GetHashCode() : 0);
			return a;
		}

		public override bool equals(object obj)
		{
			// The base fields are compared first, and the type check below then guards the cast
			// that reads the other presentation.
			if (!base.equals(obj))
			{
				return false;
			}
			if (!(obj is MokuSortingSectionMember))
			{
				return false;
			}
			MokuSortingSectionMember a = (MokuSortingSectionMember)obj;
			if (presentation == null)
			{
				if (a.presentation != null)
				{
					return false;
				}
			}
			else if (!((java.lang.Object)presentation).Equals((object)a.presentation))
			{
				return false;
			}
			return true;
		}

		public virtual IMokuPresentation getPresentation()
		{
			return presentation;
		}

		IPolyPresentation IPolySortingSectionMember.getPresentation()
		{
			return getPresentation();
		}

		IPolyDimension IPolySortingSection.getDimension()
		{
			return getDimension();
		}
	}
}
