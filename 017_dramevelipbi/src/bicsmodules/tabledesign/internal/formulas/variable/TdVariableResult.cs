namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	/// <summary>
	/// The values of a formula variable at the grid points it covers, read from the table design
	/// manager's cells in the order of the point list.
	/// </summary>
	public class TdVariableResult : pritatix.lang.Object, ITdVariableResult
	{
		private readonly pritatix.util.List pointLocations;

		private readonly ITdFormulaVariable variable;

		private readonly global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;

		public TdVariableResult(pritatix.util.List pointLocations, ITdFormulaVariable variable, global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			this.pointLocations = pointLocations;
			this.variable = variable;
			this.tableDesignManager = tableDesignManager;
		}

		public virtual pritatix.util.List getPointLocations()
		{
			return pointLocations;
		}

		public virtual ITdFormulaVariable getVariable()
		{
			return variable;
		}

		public virtual pritatix.util.List getValuesAsString()
		{
			return getValues(false);
		}

		public virtual pritatix.util.List getDisplayValuesAsString()
		{
			return getValues(true);
		}

		public virtual pritatix.util.List getValuesAsDouble()
		{
			return toDoubles(getValues(false));
		}

		public virtual pritatix.util.List getDisplayValuesAsDouble()
		{
			return toDoubles(getValues(true));
		}

		private pritatix.util.List getValues(bool useDisplayedValue)
		{
			pritatix.util.ArrayList values = new pritatix.util.ArrayList();
			for (pritatix.util.Iterator iterator = pointLocations.iterator(); iterator.hasNext(); )
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint)iterator.next();
				values.add(tableDesignManager.getAddressManager().getDataCellValue(point, useDisplayedValue));
			}
			return values;
		}

		// A value that is no number gives a null entry.
		private static pritatix.util.List toDoubles(pritatix.util.List values)
		{
			pritatix.util.ArrayList doubles = new pritatix.util.ArrayList();
			for (pritatix.util.Iterator iterator = values.iterator(); iterator.hasNext(); )
			{
				string value = (string)iterator.next();
				pritatix.lang.Double number = null;
				if (value != null)
				{
					try
					{
						number = pritatix.lang.Double.valueOf(value);
					}
					catch (pritatix.lang.NumberFormatException)
					{
					}
				}
				doubles.add(number);
			}
			return doubles;
		}
	}
}
