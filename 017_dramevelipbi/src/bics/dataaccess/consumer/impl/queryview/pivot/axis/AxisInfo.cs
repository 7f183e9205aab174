/*
 * Ties one pivot axis identifier to the pivot table settings it was created with, and looks up the
 * matching axis on demand, first in the query view and then in that view's result set. Both
 * lookups read getSettings().getQueryView() anew on each call. So they reflect whatever query view
 * the settings hold at that moment, and they return null while none is set. Subclasses supply
 * refresh(int); the base class keeps only the two fields set by the constructor.
 */
using java;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.axis
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisInfo" })]
	public abstract class AxisInfo : java.lang.Object, IAxisInfo
	{
		protected internal Axis axisName;
		protected internal IPivotTableSettings settings;

		[HideFromReflection]
		public abstract void refresh(int i);

		public Axis getAxisName()
		{
			return axisName;
		}

		public IPivotTableSettings getSettings()
		{
			return settings;
		}

		[LineNumberTable(new byte[]
		{
			159,
			176,
			104,
			103,
			103
		})]
		public AxisInfo(Axis axisName, IPivotTableSettings settings)
		{
			this.axisName = axisName;
			this.settings = settings;
		}

		[LineNumberTable(new byte[]
		{
			21,
			112,
			153
		})]
		public IQvAxis getQueryViewAxis()
		{
			IQvAxis result;
			if (getSettings().getQueryView() != null)
			{
				result = getSettings().getQueryView().getAxis(getAxisName());
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			40,
			144,
			177,
			143
		})]
		public IRsAxis getResultsetAxis()
		{
			IRsAxis result;
			if (getSettings().getQueryView() != null)
			{
				// The query view must also implement IRsResultSetManagerSimple; if it does not,
				// this cast throws InvalidCastException instead of returning null.
				IResultSet resultSet = ((IRsResultSetManagerSimple)getSettings().getQueryView()).getResultSet();
				result = resultSet.getAxis(getAxisName());
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			62,
			144,
			146
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder comes from a shared pool, and resolveAndRelease both returns the text
			// and hands the builder back, so it must not be used after the return.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(AxisInfo).TypeHandle));
			nextAvailable.append(((Constant)axisName).ToString());
			return nextAvailable.resolveAndRelease();
		}
	}
}
