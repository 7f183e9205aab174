/*
 * Holds a variable, its grid points and the manager, and reads cell values only when asked. Each
 * getter walks the point list and asks the manager's address manager for the raw or displayed
 * value at each point, so every call reads the cells again. The result has one entry per point, in
 * list order, and the double getters parse those entries.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	/// <summary>
	/// The values of a formula variable at the grid points it covers, read from the table design
	/// manager's cells in the order of the point list.
	/// </summary>
	public class TdVariableResult : java.lang.Object, ITdVariableResult
	{
		private readonly java.util.List pointLocations;

		private readonly ITdFormulaVariable variable;

		private readonly global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;

		public TdVariableResult(java.util.List pointLocations, ITdFormulaVariable variable, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// The list is stored as given, so later changes to the caller's list show up in later
			// reads.
			this.pointLocations = pointLocations;
			this.variable = variable;
			this.tableDesignManager = tableDesignManager;
		}

		public virtual java.util.List getPointLocations()
		{
			return pointLocations;
		}

		public virtual ITdFormulaVariable getVariable()
		{
			return variable;
		}

		public virtual java.util.List getValuesAsString()
		{
			return getValues(false);
		}

		public virtual java.util.List getDisplayValuesAsString()
		{
			return getValues(true);
		}

		public virtual java.util.List getValuesAsDouble()
		{
			return toDoubles(getValues(false));
		}

		public virtual java.util.List getDisplayValuesAsDouble()
		{
			return toDoubles(getValues(true));
		}

		private java.util.List getValues(bool useDisplayedValue)
		{
			java.util.ArrayList values = new java.util.ArrayList();
			for (java.util.Iterator iterator = pointLocations.iterator(); iterator.hasNext(); )
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint)iterator.next();
				// A null cell value is still added, so entry i always belongs to point i of
				// pointLocations.
				values.add(tableDesignManager.getAddressManager().getDataCellValue(point, useDisplayedValue));
			}
			return values;
		}

		// A value that is no number gives a null entry.
		private static java.util.List toDoubles(java.util.List values)
		{
			java.util.ArrayList doubles = new java.util.ArrayList();
			for (java.util.Iterator iterator = values.iterator(); iterator.hasNext(); )
			{
				string value = (string)iterator.next();
				java.lang.Double number = null;
				if (value != null)
				{
					try
					{
						// For example, "12.5" gives 12.5, while "abc" throws
						// NumberFormatException, which is caught and leaves the entry null.
						number = java.lang.Double.valueOf(value);
					}
					catch (java.lang.NumberFormatException)
					{
					}
				}
				// Null entries are kept so that the doubles stay aligned with the points.
				doubles.add(number);
			}
			return doubles;
		}
	}
}
