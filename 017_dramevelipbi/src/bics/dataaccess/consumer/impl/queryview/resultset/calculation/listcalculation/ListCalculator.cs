/*
 * Runs list calculations (detail calculation, result calculation and cumulation) for one data cell
 * of a result set and writes the outcome back into that set's cells. isApplicable first reads the
 * cell's settings and weakens them when an axis holds only structures. calculate then builds a
 * band tree for the rows axis and one for the columns axis, flattens each into per-level lists,
 * and sends them through calculateBands up to three times: detail, then result, then cumulation.
 * Between passes the useCalculatedValues flag changes, and calculators read it back through
 * useListCalculationValues. The class also serves as the value factory for the calculators,
 * caching one shared null value and one shared undefined value.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory"
	})]
	public class ListCalculator : ResultSetCalculator, IListCalculationValueFactory
	{
		// Starts with no cumulation, no detail calculation applied to results and the initial
		// compatibility mode. The mode is replaced by the result set's own setting only when a
		// result set is given, so a null result set keeps initial.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			2, 233, 52, 135, 139, 231, 74, 102, 140
		})]
		public ListCalculator(IResultSetBaseInt resultSet) : base(resultSet)
		{
			this.cumulation = false;
			this.compatibilityMode = IResultSetBaseInt.ListCalculationCompatibilityMode.initial;
			this.applyDetailCalculationToResults = false;
			if (resultSet != null)
			{
				this.compatibilityMode = resultSet.getListCalculationCompatibility();
			}
		}

		// Sets the data cell and then calls isApplicable, which overwrites every calculation field
		// from that cell. It builds a band over the given axis only when a calculation remains,
		// and returns null otherwise.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			83, 103, 107, 143
		})]
		public virtual ListCalculationBand debugToolCreateBand(QvDataCell dataCell, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon rsAxis)
		{
			this.dataCell = dataCell;
			ListCalculationBand result;
			if (this.isApplicable())
			{
				ListCalculationBand.fileFormatVersion();
				result = new ListCalculationBand(rsAxis, this);
			}
			else
			{
				result = null;
			}
			return result;
		}

		// Creates the NULL value on the first call and returns that same instance on every later
		// call, so all callers share one object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			69, 107, 146
		})]
		public virtual ListCalculationValue getNullValue()
		{
			if (this.emptyValue == null)
			{
				this.emptyValue = new ListCalculationValue(this, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL, true);
			}
			return this.emptyValue;
		}

		// Uses the same lazy scheme as getNullValue, but for the UNDEFINED value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			61, 107, 146
		})]
		public virtual ListCalculationValue getUndefinedValue()
		{
			if (this.undefinedValue == null)
			{
				this.undefinedValue = new ListCalculationValue(this, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED, true);
			}
			return this.undefinedValue;
		}

		// Reads dataCell, so that cell must be set before the call. Each call refreshes the
		// effective settings from the cell and resets useCalculatedValues to false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			12, 113, 113, 113, 113, 103, 145, 125, 157, 127,
			12, 124, 103, 107, 123, 103, 127, 1, 139, 123,
			103, 127, 1, 203, 108, 171, 127, 12, 130
		})]
		protected internal override bool isApplicable()
		{
			this.applyDetailCalculationToResults = this.dataCell.applyDetailCalculationToResults();
			this.cumulation = this.dataCell.isCumulated();
			this.detailCalculation = this.dataCell.getDetailCalculation();
			this.resultCalculation = this.dataCell.getResultCalculation();
			this.useCalculatedValues = false;
			this.detailCalculationDirection = this.dataCell.getDetailCalculationDirection();
			int num;
			// An axis counts as empty here when it has no non-structure members. num records the
			// columns axis and num2 the rows axis.
			if (this.getQueryView().getColumnsAxis().countNonStructures() == 0)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			int num2;
			if (this.getQueryView().getRowsAxis().countNonStructures() == 0)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			// HIDE does not enter this block, so it never gets downgraded here. Example: the
			// direction is ROWS_AXIS, the rows axis holds only structures, the detail calculation
			// is direction-aware and is not applied to results. Then cumulation is turned off and
			// the detail calculation becomes NONE.
			if (this.detailCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE && this.detailCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.HIDE || this.cumulation)
			{
				if (num != 0 && num2 != 0 && !this.dataCell.applyDetailCalculationToResults())
				{
					this.cumulation = false;
					this.detailCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE;
				}
				else
				{
					if (this.detailCalculationDirection == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.COLUMNS_AXIS && num != 0)
					{
						this.cumulation = false;
						if (this.detailCalculation.isDirectionAware() && !this.dataCell.applyDetailCalculationToResults())
						{
							this.detailCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE;
						}
					}
					else
					{
						if (this.detailCalculationDirection == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection.ROWS_AXIS && num2 != 0)
						{
							this.cumulation = false;
							if (this.detailCalculation.isDirectionAware() && !this.dataCell.applyDetailCalculationToResults())
							{
								this.detailCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE;
							}
						}
					}
				}
			}
			// With both axes empty, no result rows exist to compute, so the result calculation is
			// turned off whatever the cell asked for.
			if (num != 0 && num2 != 0)
			{
				this.resultCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE;
			}
			bool result;
			// False only when all three calculations end up off. Otherwise the base class has the
			// final say.
			if (this.detailCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE && this.resultCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE && !this.cumulation)
			{
				result = false;
			}
			else
			{
				result = base.isApplicable();
			}
			return result;
		}

		// Calls the calculator once for every pair of a row band and a column band on every pair
		// of levels. Row levels run from the highest index down, and within each of them column
		// levels run from the highest index down. Example: with 2 row levels and 3 column levels,
		// the level pairs run (1,2), (1,1), (1,0), (0,2) and so on. The number of calls is the sum
		// of the band-count products. An empty level list produces no calls.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 111, 103, 231, 72, 107, 103, 103, 167, 105,
			110, 105, 106, 111, 105, 104, 112, 104, 144, 243,
			61, 12, 236, 61, 235, 61, 235, 80
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/calculator/ICalculator;Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/CalculationBand;>;>;Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/calculation/CalculationBand;>;>;)V")]
		internal virtual void calculateBands(ICalculator calculator, global::java.util.List columnsLevelList, global::java.util.List rowsLevelList)
		{
			ListCalculator listCalculator = this;
			global::java.util.List list = columnsLevelList;
			int num = list.size();
			global::java.util.List list2 = rowsLevelList;
			int num2 = list2.size();
			// Only the detail calculator receives both level lists in full, alongside the per-pair
			// calls.
			if (calculator is ListCalculationDetailCalculator)
			{
				ListCalculationDetailCalculator listCalculationDetailCalculator = (ListCalculationDetailCalculator)calculator;
				listCalculationDetailCalculator.setColumnsLevelList(list);
				listCalculationDetailCalculator.setRowsLevelList(list2);
			}
			for (int num3 = num2 - 1; num3 >= 0; num3 += -1)
			{
				global::java.util.List list3 = (global::java.util.List)list2.get(num3);
				int num4 = list3.size();
				for (int num5 = num - 1; num5 >= 0; num5 += -1)
				{
					global::java.util.List list4 = (global::java.util.List)list.get(num5);
					int num6 = list4.size();
					for (int i = 0; i < num4; i++)
					{
						CalculationBand calculationBand = (CalculationBand)list3.get(i);
						for (int j = 0; j < num6; j++)
						{
							CalculationBand calculationBand2 = (CalculationBand)list4.get(j);
							calculator.calculate(listCalculator.resultSet, num5, calculationBand2, num3, calculationBand);
						}
					}
				}
			}
		}

		// Lets calculators know whether to read values already computed by an earlier pass instead
		// of the original ones.
		internal virtual bool useListCalculationValues()
		{
			return this.useCalculatedValues;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			92, 98, 139, 120, 120, 127, 7, 194, 191, 18,
			119, 184, 105, 110, 106, 105, 110, 169, 150, 127,
			0, 204, 113, 144, 110, 204, 139, 103, 126, 236,
			69, 140, 142, 141, 101, 142, 127, 21, 159, 35,
			105, 232, 57, 236, 76, 130, 103
		})]
		protected internal override bool calculate()
		{
			// Returns true exactly when isApplicable succeeds. On both paths, useCalculatedValues
			// is left true at the end.
			ListCalculator listCalculator = this;
			int result2 = 0;
			if (this.isApplicable())
			{
				int num;
				if (this.detailCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.HIDE)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				int num2;
				if (this.resultCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.HIDE)
				{
					num2 = 1;
				}
				else
				{
					num2 = 0;
				}
				// When the detail is hidden and detail calculations also apply to results, results
				// are hidden too, unless the cell names a result calculation of its own.
				if (num != 0 && this.dataCell.applyDetailCalculationToResults() && this.resultCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE)
				{
					num2 = 1;
				}
				// The bands are built only for an active, non-hidden detail calculation, for any
				// result calculation other than NONE (HIDE included), or for cumulation.
				if (num == 0 && this.detailCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE || (this.resultCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE || this.cumulation))
				{
					ListCalculationBand.fileFormatVersion();
					ListCalculationBand listCalculationBand = new ListCalculationBand(listCalculator.resultSet.getRowsAxis(), this);
					ListCalculationBand.fileFormatVersion();
					ListCalculationBand listCalculationBand2 = new ListCalculationBand(listCalculator.resultSet.getColumnsAxis(), this);
					// Each outer list is seeded with one inner list at index 0 before
					// getSubBandsPerLevel is called with level 0. calculateBands later reads every
					// entry as a list of CalculationBand.
					global::java.util.ArrayList arrayList = new global::java.util.ArrayList(20);
					arrayList.@add(new global::java.util.ArrayList(1));
					listCalculationBand2.getSubBandsPerLevel(0, arrayList);
					global::java.util.ArrayList arrayList2 = new global::java.util.ArrayList(20);
					arrayList2.@add(new global::java.util.ArrayList(1));
					listCalculationBand.getSubBandsPerLevel(0, arrayList2);
					if (num == 0 && this.detailCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE)
					{
						ListCalculationDetailCalculator detailCalculator = new ListCalculationDetailCalculator(this, this.detailCalculation, this.detailCalculationDirection, this.dataCell.applyDetailCalculationToResults());
						this.calculateBands(detailCalculator, arrayList, arrayList2);
					}
					// The order of passes matters. The detail pass runs with useCalculatedValues
					// false. The result pass takes the cell's setting on calculated values. The
					// cumulation pass forces true, so it adds up values the earlier passes have
					// already produced.
					this.useCalculatedValues = this.dataCell.isResultCalculationBasedOnCalculatedValues();
					if (this.resultCalculation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE)
					{
						ListCalculationResultCalculator resultCalculator = new ListCalculationResultCalculator(this, this.resultCalculation);
						this.calculateBands(resultCalculator, arrayList, arrayList2);
					}
					bool isCumulated = this.cumulation;
					if (isCumulated)
					{
						this.useCalculatedValues = true;
						// Cumulation reuses the detail calculator with SUM in the cell's detail
						// direction.
						ListCalculationDetailCalculator cumulationCalculator = new ListCalculationDetailCalculator(this, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.SUM, this.detailCalculationDirection, this.dataCell.applyDetailCalculationToResults());
						this.calculateBands(cumulationCalculator, arrayList, arrayList2);
					}
				}
				// Hiding pass. One shared NO_PRESENTATION value goes to each matching cell of this
				// data cell whose exception is NORMAL or ZERO. Details are matched when the detail
				// is hidden. Non-details are matched when results are hidden, and so are cells
				// that have aggregated data and are flagged as list-calculation results.
				if (num != 0 || num2 != 0)
				{
					ListCalculationValue nextValue = new ListCalculationValue(this, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION, true);
					global::java.util.Iterator dataCellsIterator = listCalculator.resultSet.getDataCellsIterator();
					while (dataCellsIterator.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal iRsDataCellInternal = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal)dataCellsIterator.next();
						bool otherDataCell = iRsDataCellInternal.getDataCell() != this.dataCell;
						if (!otherDataCell)
						{
							bool flag9 = iRsDataCellInternal.getValueException() != dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL && iRsDataCellInternal.getValueException() != dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
							if (!flag9)
							{
								if ((num != 0 && iRsDataCellInternal.isDetail()) || (num2 != 0 && !iRsDataCellInternal.isDetail()) || (num2 != 0 && iRsDataCellInternal.hasAggregatedData() && iRsDataCellInternal.isListCalculationResult()))
								{
									iRsDataCellInternal.setListCalculationValue(nextValue);
									// Clears the list-calculation-result flag, so these cells no
									// longer count as calculated results.
									iRsDataCellInternal.setListCalculationResult(false);
								}
							}
						}
					}
				}
				result2 = 1;
			}
			this.useCalculatedValues = true;
			return result2 != 0;
		}

		// Unlike getNullValue, each createValue overload returns a new value on every call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)260)]
		public virtual ListCalculationValue createValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException, bool useDataCellScalingAndDecimals)
		{
			return new ListCalculationValue(this, valueException, useDataCellScalingAndDecimals);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)265)]
		public virtual ListCalculationValue createValue(dramevel.ip.bi.@base.application.@base.ValueType valueType, bool useDataCellScalingAndDecimals)
		{
			return new ListCalculationValue(this, valueType, useDataCellScalingAndDecimals);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)270)]
		public virtual ListCalculationValue createValue(IRsDataCellBase dataCell, bool useDataCellScalingAndDecimals)
		{
			return new ListCalculationValue(this, dataCell, useDataCellScalingAndDecimals);
		}

		// True only when the compatibility mode is standard or initial and the result calculation
		// is SUM or SUM_ROUNDED.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 170, 127, 1, 127, 1, 162
		})]
		protected internal override bool isResultCalculationSummation()
		{
			if (this.getListCalculationCompatibility() == IResultSetBaseInt.ListCalculationCompatibilityMode.standard || this.getListCalculationCompatibility() == IResultSetBaseInt.ListCalculationCompatibilityMode.initial)
			{
				if (this.resultCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.SUM || this.resultCalculation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.SUM_ROUNDED)
				{
					return true;
				}
			}
			return false;
		}

		// Effective cumulation flag after isApplicable. It is false whenever the calculation
		// direction points at an axis without non-structure members.
		private bool cumulation;

		private IResultSetBaseInt.ListCalculationCompatibilityMode compatibilityMode;

		private bool applyDetailCalculationToResults;

		// Effective detail calculation after isApplicable's downgrades. It can differ from what
		// the data cell reports.
		private dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation detailCalculation;

		private dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation resultCalculation;

		// Reset to false by isApplicable and set during calculate's passes. Read through
		// useListCalculationValues.
		private bool useCalculatedValues;

		private dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection detailCalculationDirection;

		private ListCalculationValue undefinedValue;

		private ListCalculationValue emptyValue;
	}
}
