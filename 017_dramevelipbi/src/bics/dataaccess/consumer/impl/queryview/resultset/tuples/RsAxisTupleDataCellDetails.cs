/*
 * Collects the formatting details that the data cells of one axis tuple share, so that a uniform
 * scaling factor, value type and currency or unit can be shown once and formatted into a single
 * string. Callers pass each cell to addInfo, which folds it into the shared fields. A scaling
 * factor of -1, a null value type or the differentCurrencyUnit flag each mark that the cells
 * disagree on that detail. The constructor reads two properties: one chooses between two rule sets
 * in addInfo, and the other turns on the planning-mode header behaviour. The formatted string is
 * cached and cleared each time a cell is accepted, and validate can iterate the data cells before
 * marking the details valid.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.rsadmin;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails" })]
	public class RsAxisTupleDataCellDetails : Object, IRsAxisTupleDataCellDetails
	{
		// Calling it runs the static initialization of the class first.
		public static void dle()
		{
		}

		// Admin parameter that is looked up by name in the constructor; a value of "X", in any
		// case, turns on the planning-mode currency header.
		internal static RSAdminParameter propertyCurrencyInHeaderInPlanMode = new RSAdminParameter("BICS_CURR_IN_PLAN_MODE", 3113441, "In planning mode display the currencies in the header once there is a plan value in the tuple.");

		// Starts at -1, which also means the accepted cells have different scaling factors.
		private int scalingFactor;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IResultSetBaseInt resultSet;

		// Starts true. While it is true, the state is empty or came only from zero cells, so the
		// next normal or input-ready cell replaces the state instead of being merged into it.
		private bool infoDerivedFromZero;

		private bool valid;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRsDataCellsInternal dataCells;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isZeroCurrencyUnitEnabled;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string usePlanningMode;

		// Cache for getFormattedUniformCurrencyUnitScaling; addInfo resets it to null whenever it
		// accepts a cell.
		private string formattedString;

		private bool initialized;

		private IRsCurrencyUnit currencyUnit;

		private bool differentCurrencyUnit;

		private ValueType valueType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		// Creates details that are already valid and have no data cells, so validate returns at
		// once.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 21, 105 })]
		public RsAxisTupleDataCellDetails(IResultSetBaseInt resultSet)
			: this(resultSet, true, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			36, 139, 134, 103, 135, 127, 8, 167, 159, 8,
			103, 140, 127, 12, 103, 103, 101, 167, 108, 108,
			158, 165, 125, 167, 113, 167, 150, 103, 103, 127,
			8, 135, 159, 36, 134, 103, 135, 144, 103, 135,
			150, 103, 231, 76, 127, 25, 226, 69, 134, 103,
			115, 127, 0, 127, 4, 136, 127, 9, 135, 171,
			103, 140, 127, 12, 103, 103, 101, 167, 108, 140,
			165, 125, 167, 113, 167, 104, 127, 26, 140, 159,
			16, 135, 103, 135, 144, 103, 135, 139, 103, 231,
			73, 127, 14, 194
		})]
		public virtual bool addInfo(IRsDataCell dataCell)
		{
			// Default rules, used when zero currency units are not enabled.
			if (!isZeroCurrencyUnitEnabled)
			{
				if (dataCell != null)
				{
					ValueException valueException = ((IRsDataCellCoreValues)dataCell).getValueException();
					int dataEntryEnabled = ((IRsDataEntry)dataCell).isDataEntryEnabled() ? 1 : 0;
					// Accepts normal cells, input-ready cells, and zero cells only while the state
					// is still derived from zeros. Cells with any other exception state leave the
					// state unchanged.
					if (valueException == ValueException.NORMAL || (valueException == ValueException.ZERO && infoDerivedFromZero) || dataEntryEnabled != 0)
					{
						formattedString = null;
						// Example: the first cell is ZERO, so its details are taken and
						// infoDerivedFromZero stays true. The second cell is NORMAL, so its
						// details overwrite those of the zero cell, and a zero cell never causes a
						// mismatch.
						if (!initialized || (infoDerivedFromZero && (valueException == ValueException.NORMAL || dataEntryEnabled != 0)))
						{
							initialized = true;
							currencyUnit = ((IRsDataCellCoreValues)dataCell).getCurrencyUnit();
							// A unit that is already mixed makes the tuple non-uniform from the
							// start.
							if (currencyUnit != null && (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit()))
							{
								differentCurrencyUnit = true;
								currencyUnit = null;
							}
							else
							{
								differentCurrencyUnit = false;
							}
							scalingFactor = ((IRsDataCellFormattingSource)dataCell).getScalingFactor();
							valueType = ((IRsDataCellCoreValues)dataCell).getValueType();
							infoDerivedFromZero = valueException == ValueException.ZERO && dataEntryEnabled == 0;
						}
						else
						{
							// Example: factors 3, 3 keep the value 3. A later factor of 6 sets it
							// to -1, and -1 never changes back, because the comparison is skipped
							// from then on.
							if (scalingFactor != -1 && scalingFactor != ((IRsDataCellFormattingSource)dataCell).getScalingFactor())
							{
								scalingFactor = -1;
							}
							// Compares by reference. Once the value is null, any later non-null
							// type also fails to match, so it stays null.
							if (valueType != ((IRsDataCellCoreValues)dataCell).getValueType())
							{
								valueType = null;
							}
							// The unit is only checked while it is still uniform and known.
							if (!differentCurrencyUnit && currencyUnit != null)
							{
								IRsCurrencyUnit cellCurrencyUnit = ((IRsDataCellCoreValues)dataCell).getCurrencyUnit();
								int usePlanningModeHeader = this.usePlanningModeHeader() ? 1 : 0;
								// In planning mode, an input-ready cell that has a unit fills a
								// stored unit that is empty.
								if (usePlanningModeHeader != 0 && dataEntryEnabled != 0 && currencyUnit.isEmpty() && cellCurrencyUnit != null && !cellCurrencyUnit.isEmpty())
								{
									currencyUnit = cellCurrencyUnit;
								}
								// A cell without a unit and with a NULL value cannot cause a
								// mismatch.
								if ((cellCurrencyUnit != null && !cellCurrencyUnit.isEmpty()) || valueException != ValueException.NULL)
								{
									// Compares by reference. A stored unit that is null or empty
									// accepts any cell unit.
									if (currencyUnit != null && !currencyUnit.isEmpty() && (currencyUnit != cellCurrencyUnit))
									{
										// For an input-ready cell, an unchanged value always
										// counts as a mismatch, but a new value counts only if the
										// cell has a unit.
										if (dataEntryEnabled != 0)
										{
											if (!((IRsDataEntry)dataCell).hasNewValue())
											{
												differentCurrencyUnit = true;
												currencyUnit = null;
											}
											else if (cellCurrencyUnit != null && !cellCurrencyUnit.isEmpty())
											{
												differentCurrencyUnit = true;
												currencyUnit = null;
											}
										}
										else
										{
											differentCurrencyUnit = true;
											currencyUnit = null;
										}
									}
								}
							}
						}
					}
				}
				// Returns true only when all three details already differ. Without a
				// re-initialization, which requires infoDerivedFromZero to be true, no later cell
				// can undo this.
				if (initialized && !infoDerivedFromZero && scalingFactor == -1 && valueType == null && differentCurrencyUnit)
				{
					return true;
				}
			}
			else
			{
				// Rules used when zero currency units are enabled. In this branch, zero cells
				// never trigger a re-initialization.
				if (dataCell != null)
				{
					ValueException valueException2 = ((IRsDataCellCoreValues)dataCell).getValueException();
					int normal = (valueException2 == ValueException.NORMAL) ? 1 : 0;
					int zeroOrNull = (valueException2 == ValueException.ZERO || valueException2 == ValueException.NULL) ? 1 : 0;
					int hasUnit = (((IRsDataCellCoreValues)dataCell).getCurrencyUnit() != null && !((IRsDataCellCoreValues)dataCell).getCurrencyUnit().isEmpty()) ? 1 : 0;
					int inputEnabled = ((IRsDataEntry)dataCell).isDataEntryEnabled() ? 1 : 0;
					// Accepts a normal cell, an input-ready ZERO or NULL cell, or a ZERO or NULL
					// cell that is not input-ready but has a unit.
					if (normal != 0 || ((inputEnabled != 0 && zeroOrNull != 0) || (inputEnabled == 0 && zeroOrNull != 0 && hasUnit != 0)))
					{
						formattedString = null;
						if (!initialized)
						{
							initialized = true;
							currencyUnit = ((IRsDataCellCoreValues)dataCell).getCurrencyUnit();
							if (currencyUnit != null && (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit()))
							{
								differentCurrencyUnit = true;
								currencyUnit = null;
							}
							else
							{
								differentCurrencyUnit = false;
							}
							scalingFactor = ((IRsDataCellFormattingSource)dataCell).getScalingFactor();
							valueType = ((IRsDataCellCoreValues)dataCell).getValueType();
						}
						else
						{
							if (scalingFactor != -1 && scalingFactor != ((IRsDataCellFormattingSource)dataCell).getScalingFactor())
							{
								scalingFactor = -1;
							}
							if (valueType != ((IRsDataCellCoreValues)dataCell).getValueType())
							{
								valueType = null;
							}
							int planningHeader = usePlanningModeHeader() ? 1 : 0;
							// Planning mode fills a stored unit that is missing or empty. This can
							// happen even after the unit was cleared because of a mismatch, but
							// the flag stays set.
							if (planningHeader != 0 && inputEnabled != 0 && (currencyUnit == null || currencyUnit.isEmpty()) && hasUnit != 0)
							{
								currencyUnit = ((IRsDataCellCoreValues)dataCell).getCurrencyUnit();
							}
							// Compares by reference against the cell's unit. Zero and null cells
							// take part only when they have a unit.
							if (!differentCurrencyUnit && ((normal != 0 || (zeroOrNull != 0 && hasUnit != 0)) && (currencyUnit != ((IRsDataCellCoreValues)dataCell).getCurrencyUnit())))
							{
								if (inputEnabled != 0)
								{
									if (!((IRsDataEntry)dataCell).hasNewValue())
									{
										differentCurrencyUnit = true;
										currencyUnit = null;
									}
									else if (hasUnit != 0)
									{
										differentCurrencyUnit = true;
										currencyUnit = null;
									}
								}
								else
								{
									differentCurrencyUnit = true;
									currencyUnit = null;
								}
							}
						}
					}
				}
				// Same early result as in the default rules, but without the zero-derived
				// condition.
				if (initialized && scalingFactor == -1 && valueType == null && differentCurrencyUnit)
				{
					return true;
				}
			}
			return false;
		}

		public static RSAdminParameter PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE
		{
			[HideFromJava]
			get
			{
				return propertyCurrencyInHeaderInPlanMode;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 129, 99, 232, 39, 231, 90, 103, 103, 103,
			103, 127, 2, 127, 76, 127, 21, 101, 159, 11
		})]
		public RsAxisTupleDataCellDetails(IResultSetBaseInt resultSet, bool isValid, IRsDataCellsInternal dataCells)
		{
			// Sets scalingFactor to -1 and infoDerivedFromZero to true, so that the first accepted
			// cell initializes the state.
			int validState = isValid ? 1 : 0;
			scalingFactor = -1;
			this.resultSet = resultSet;
			infoDerivedFromZero = true;
			valid = validState != 0;
			this.dataCells = dataCells;
			// If this property is missing, it defaults to false, and the default rules in addInfo
			// are used.
			isZeroCurrencyUnitEnabled = this.resultSet.getQueryView().getProperties().getBooleanValue(IRsAxisTupleDataCellDetails.BICS_ZERO_CURRENCY_UNIT_ENABLE, false);
			// An extended service property equal to "X" takes precedence. Otherwise the
			// application property is used as it is, and it may be null.
			if (this.resultSet.getQueryView().getApplication().getServiceDescription().getPropertiesExt().get(PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE.getName()) != null && String.instancehelper_equalsIgnoreCase("X", (string)this.resultSet.getQueryView().getApplication().getServiceDescription().getPropertiesExt().get(PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE.getName())))
			{
				usePlanningMode = (string)this.resultSet.getQueryView().getApplication().getServiceDescription().getPropertiesExt().get(PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE.getName());
			}
			else
			{
				usePlanningMode = this.resultSet.getQueryView().getApplication().getProperties().getStringValue(PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE.getName());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(239)]
		private bool usePlanningModeHeader()
		{
			// Matches "X" without regard to case. A null value means the planning-mode header is
			// off.
			if (usePlanningMode != null && String.instancehelper_equalsIgnoreCase(usePlanningMode, "X"))
			{
				return true;
			}
			return false;
		}

		public virtual ValueType getUniformValueType()
		{
			return valueType;
		}

		public virtual int getUniformScalingFactor()
		{
			return scalingFactor;
		}

		public virtual IRsCurrencyUnit getUniformCurrencyUnit()
		{
			return currencyUnit;
		}

		[LineNumberTable(45)]
		static RsAxisTupleDataCellDetails()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 157, 107, 191, 9 })]
		public virtual string getFormattedUniformCurrencyUnitScaling()
		{
			// Formats lazily and reuses the result until addInfo accepts another cell.
			if (formattedString == null)
			{
				formattedString = resultSet.getDataCellFormatter().getFormattedCurrencyUnitScaling(getUniformValueType(), getUniformScalingFactor(), getUniformCurrencyUnit());
			}
			return formattedString;
		}

		public virtual bool hasUniformCurrencyUnit()
		{
			// Returns true before any cell is accepted, because an empty tuple counts as uniform.
			if (initialized && differentCurrencyUnit)
			{
				return false;
			}
			return true;
		}

		public virtual bool isValid()
		{
			return valid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 179, 107, 107, 171, 140, 101, 39, 200, 135
		})]
		public virtual void validate()
		{
			// Details that are already valid skip any work. Invalid details without data cells
			// throw UnsupportedOperationException.
			if (!valid)
			{
				if (dataCells == null)
				{
					throw Throwable.__unmap(new UnsupportedOperationException());
				}
				// The data cells iterator is run to the end and its elements are discarded before
				// the details are marked valid.
				Iterator dataCellsIterator = ((IRsMatrixData)dataCells).getDataCellsIterator();
				while (dataCellsIterator.hasNext())
				{
					dataCellsIterator.next();
				}
				valid = true;
			}
		}
	}
}
