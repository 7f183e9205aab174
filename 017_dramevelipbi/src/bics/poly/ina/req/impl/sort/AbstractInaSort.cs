/*
 * Immutable holder of a sort request's direction, grouping flag and dimension id, set once in the
 * constructor and exposed through the IInaSorting getters.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.sort
{
	public class AbstractInaSort : java.lang.Object, IInaSorting
	{
		private InaDirection direction;

		private bool preserveGrouping;

		private string dimensionId;

		public AbstractInaSort(InaDirection direction, bool preserveGrouping, string dimensionId)
		{
			// Passing the flag through an int and back leaves its value unchanged.
			int keepGrouping = preserveGrouping ? 1 : 0;
			this.direction = direction;
			this.preserveGrouping = keepGrouping != 0;
			this.dimensionId = dimensionId;
		}

		public virtual InaDirection getDirection()
		{
			return this.direction;
		}

		public virtual bool getPreserveGrouping()
		{
			return this.preserveGrouping;
		}

		public virtual string getDimensionId()
		{
			return this.dimensionId;
		}
	}
}
