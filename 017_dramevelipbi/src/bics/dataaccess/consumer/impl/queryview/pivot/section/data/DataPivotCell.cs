/*
 * A pivot data cell that copies its display state from a result-set data cell. That state includes
 * text, style, alignment, input and lock flags, alerts and emphasis. The 12-argument set does the
 * full work. The 11-argument overload reads the mixed-values property from the application and
 * delegates to it. The 9-argument overload repeats the same steps with a three-value passive
 * transfer parameter and reads the property itself. Each full set calls reset() and reapplies the
 * default type, style and alignment before anything else. With a null result-set cell, nothing
 * more is set. fsm holds the lock flag written by set and read through isLocked.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.features;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data.IDataPivotCell" })]
	public class DataPivotCell : PivotCell, IDataPivotCell, IPivotCell, dramevel.ip.bi.@base.application.display.matrix.IMxGridCell, IAttributeVAlign, IAttributeHAlign, IAttributeSemanticCellStyle, IAttributeCustomCellStyle, IAttributeHierarchyType, IAttributeHierarchyLevel, IAttributeSortDirection, IAttributeDrillState, IAttributeAllBorderStyles, IAttributeBackgroundColorByRgb, IAttributeValueType, IAttributeValueException, IAttributeStringValue, IAttributeDoubleValue, IAttributeIntValue, IAttributeLongValue, IAttributeDateTimeValue, IAttributeDecimalPlaces, IAttributeZeroPresentation, IAttributeSignPresentation, IAttributePrefix, IAttributePostfix, IAttributeExceptionalDisplayValue, IAttributeIsEnabled, IAttributeIsSelected, IAttributeIsFocused, IXlsIntegerInput, IXlsNumberInput, IXlsInput, IXlsDateTimeInput, IXlsDoubleInput, IAttributeContent, IAttributeDragDrop, IFeatureReset
	{
		// Lock flag. It is written only through setIsLocked and read by isLocked.
		private bool fsm;

		// A new cell starts unlocked with the standard style scheme.
		[LineNumberTable(new byte[] { 159, 169, 237, 58, 231, 71, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataPivotCell() : base(PivotCellType.DATA)
		{
			fsm = false;
			setStyleScheme(GenericSemanticCellStyle.STANDARD);
		}

		[LineNumberTable(new byte[]
		{
			159, 127, 144, 134, 139, 171, 139, 134, 167, 175,
			103, 167, 167, 167, 167, 140, 135, 112, 108, 133,
			102, 102, 108, 101, 140, 101, 103, 140, 127, 19,
			108, 101, 236, 71, 159, 15, 139, 127, 10, 133,
			146, 103, 235, 69, 103, 171, 112, 203, 191, 4,
			108, 108, 172, 136, 103, 173
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set(IApplication app, IRsDataCell rsCell, CellType passiveType, int passiveIndex_X, int passiveIndex_Y, int passiveColCount, int passiveSubIndex, bool isUnitVisible, bool total, bool hasDocuments, bool noScalingFactors, bool mixedValues)
		{
			bool documents = hasDocuments;
			bool unitVisible = isUnitVisible;
			bool mixed = mixedValues;
			bool noScaling = noScalingFactors;
			bool isTotal = total;
			// Start from reset() and the defaults: data type, standard style, forced right
			// alignment. Later steps override these only where a condition applies.
			reset();
			setPivotCellType(PivotCellType.DATA);
			setStyleScheme(GenericSemanticCellStyle.STANDARD);
			setHorizontalAlignment(GenericAlignment.FORCE_RIGHT);
			// With no result-set cell, the cell keeps only the defaults set above.
			if (rsCell != null)
			{
				setResultsetDataCell(rsCell);
				// This overload passes five values: passive type, X and Y index, column count and
				// sub-index.
				setPassiveTransferParameter(passiveType, passiveIndex_X, passiveIndex_Y, passiveColCount, passiveSubIndex);
				setDragDropObject(rsCell);
				setIsDropTarget(true);
				setDocuments(rsCell);
				setIsDocumentSymbolVisible(documents);
				setIsUnitVisible(unitVisible);
				setCurrencyUnit(rsCell.getCurrencyUnit());
				setDisplayMixedUnitCurrencyValue(mixed);
				// Text choice: an invalid value always shows the formatted value, which carries
				// the exception display. Otherwise the noScaling flag decides which branch
				// applies.
				if (!rsCell.getValueException().isValidValue())
				{
					setText(rsCell.getFormattedValue());
				}
				else if (!noScaling)
				{
					// Scaling allowed: show the formatted value when units are visible, else the
					// plain value string.
					if (unitVisible)
					{
						setText(rsCell.getFormattedValue());
					}
					else
					{
						setText(rsCell.getValueString());
					}
				}
				else
				{
					// With noScaling set, the final text is the plain value string, except for
					// totals whose currency unit is mixed currency or mixed unit. Example:
					// total=true and isMixedCurrency() true gives the formatted value; total=false
					// always gives the value string.
					if (!isTotal)
					{
						setText(rsCell.getValueString());
					}
					if (isTotal && rsCell.getCurrencyUnit() != null && (rsCell.getCurrencyUnit().isMixedCurrency() || rsCell.getCurrencyUnit().isMixedUnit()))
					{
						setText(rsCell.getFormattedValue());
					}
					else
					{
						setText(rsCell.getValueString());
					}
				}
				// Input is shown only when data entry is enabled and the value is not locked. If
				// locking is unsupported, entry enabled alone is enough.
				setIsDataInputVisible(rsCell.isDataEntryEnabled() && (!rsCell.supportsValueLocking() || !rsCell.isValueLocked()));
				if (isDataInputVisible())
				{
					// A value counts as invalid if the cell says so or has at least one
					// invalid-value message.
					setHasInvalidValue(rsCell.hasInvalidValue() || rsCell.getInvalidValueMessages().size() > 0);
				}
				else if (rsCell.getResultSet().getQueryView().isDataEntryEnabled())
				{
					// Read-only style marks cells that cannot be edited while the query view as a
					// whole allows data entry.
					setStyleScheme(GenericSemanticCellStyle.READ_ONLY);
				}
				if (isTotal)
				{
					// Applied after the read-only style, so a total cell shows TOTAL even when it
					// is read-only.
					setStyleScheme(GenericSemanticCellStyle.TOTAL);
				}
				if (rsCell.getBaseValueType().isString())
				{
					// String-typed values switch from forced right to start alignment.
					setHorizontalAlignment(GenericAlignment.BEGIN);
				}
				// Locked uses the same locking condition that hid the data input above.
				setIsLocked(rsCell.supportsValueLocking() && rsCell.isValueLocked());
				setAlertLevel(rsCell.getMaxAlertLevel());
				setAlertThreshold(rsCell.getMaxAlertThreshold());
				setAlertThresholds(rsCell.getAlertThresholds());
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = rsCell.getDataCell();
				// Emphasis is copied only when a query-view data cell is present; otherwise it
				// keeps whatever reset() left.
				if (dataCell != null)
				{
					setIsEmphasized(dataCell.isEmphasized());
				}
			}
		}

		public virtual void setIsLocked(bool isLocked)
		{
			bool locked = isLocked;
			fsm = locked;
		}

		// Takes the mixed-value display flag from the application's PROPERTY_DISPLAY_MIXED_VALUES,
		// so app must be non-null, and passes everything else unchanged to the 12-argument set.
		[LineNumberTable(new byte[] { 159, 131, 108, 127, 6 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set(IApplication app, IRsDataCell rsCell, CellType passiveType, int passiveIndex_X, int passiveIndex_Y, int passiveColCount, int passiveSubIndex, bool isUnitVisible, bool total, bool hasDocuments, bool noScalingFactors)
		{
			bool unitVisible = isUnitVisible;
			bool isTotal = total;
			bool documents = hasDocuments;
			bool noScaling = noScalingFactors;
			set(app, rsCell, passiveType, passiveIndex_X, passiveIndex_Y, passiveColCount, passiveSubIndex, unitVisible, isTotal, documents, noScaling, app.getProperties().getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES));
		}

		// Same steps and text rules as the 12-argument set, but the passive transfer uses a single
		// index plus a sub-index. The mixed-values flag is read from the application, so app must
		// be non-null when rsCell is non-null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 99, 140, 134, 139, 171, 139, 134, 167, 171,
			103, 167, 167, 167, 167, 172, 114, 168, 112, 108,
			133, 102, 102, 108, 101, 140, 101, 102, 140, 127,
			18, 108, 101, 236, 71, 159, 15, 139, 127, 10,
			133, 146, 103, 235, 69, 102, 171, 112, 203, 191,
			4, 108, 108, 172, 136, 103, 173
		})]
		public virtual void set(IApplication app, IRsDataCell rsCell, CellType passiveType, int passiveIndex, int passiveSubIndex, bool isUnitVisible, bool total, bool hasDocuments, bool noScalingFactors)
		{
			bool documents = hasDocuments;
			bool unitVisible = isUnitVisible;
			bool noScaling = noScalingFactors;
			bool isTotal = total;
			reset();
			setPivotCellType(PivotCellType.DATA);
			setStyleScheme(GenericSemanticCellStyle.STANDARD);
			setHorizontalAlignment(GenericAlignment.FORCE_RIGHT);
			if (rsCell != null)
			{
				setResultsetDataCell(rsCell);
				setPassiveTransferParameter(passiveType, passiveIndex, passiveSubIndex);
				setDragDropObject(rsCell);
				setIsDropTarget(true);
				setDocuments(rsCell);
				setIsDocumentSymbolVisible(documents);
				setIsUnitVisible(unitVisible);
				setCurrencyUnit(rsCell.getCurrencyUnit());
				// Here the mixed-value flag comes from the application properties rather than from
				// a parameter.
				bool displayMixedUnitCurrencyValue = app.getProperties().getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES);
				setDisplayMixedUnitCurrencyValue(displayMixedUnitCurrencyValue);
				if (!rsCell.getValueException().isValidValue())
				{
					setText(rsCell.getFormattedValue());
				}
				else if (!noScaling)
				{
					if (unitVisible)
					{
						setText(rsCell.getFormattedValue());
					}
					else
					{
						setText(rsCell.getValueString());
					}
				}
				else
				{
					if (!isTotal)
					{
						setText(rsCell.getValueString());
					}
					if (isTotal && rsCell.getCurrencyUnit() != null && (rsCell.getCurrencyUnit().isMixedCurrency() || rsCell.getCurrencyUnit().isMixedUnit()))
					{
						setText(rsCell.getFormattedValue());
					}
					else
					{
						setText(rsCell.getValueString());
					}
				}
				setIsDataInputVisible(rsCell.isDataEntryEnabled() && (!rsCell.supportsValueLocking() || !rsCell.isValueLocked()));
				if (isDataInputVisible())
				{
					setHasInvalidValue(rsCell.hasInvalidValue() || rsCell.getInvalidValueMessages().size() > 0);
				}
				else if (rsCell.getResultSet().getQueryView().isDataEntryEnabled())
				{
					setStyleScheme(GenericSemanticCellStyle.READ_ONLY);
				}
				if (isTotal)
				{
					setStyleScheme(GenericSemanticCellStyle.TOTAL);
				}
				if (rsCell.getBaseValueType().isString())
				{
					setHorizontalAlignment(GenericAlignment.BEGIN);
				}
				setIsLocked(rsCell.supportsValueLocking() && rsCell.isValueLocked());
				setAlertLevel(rsCell.getMaxAlertLevel());
				setAlertThreshold(rsCell.getMaxAlertThreshold());
				setAlertThresholds(rsCell.getAlertThresholds());
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = rsCell.getDataCell();
				if (dataCell != null)
				{
					setIsEmphasized(dataCell.isEmphasized());
				}
			}
		}

		public virtual bool isLocked()
		{
			return fsm;
		}

		// True only when the result-set cell is an IRsDataCellVirtual; a null result-set cell
		// gives false.
		[LineNumberTable(294)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isVirtual()
		{
			return getResultsetDataCell() is IRsDataCellVirtual;
		}

		// Explicit IMxGridCell implementation that forwards to this class's own deepCopy, so
		// callers typed as IMxGridCell get the same copy.
		[HideFromJava]
		global::dramevel.ip.bi.@base.application.display.matrix.IMxGridCell global::dramevel.ip.bi.@base.application.display.matrix.IMxGridCell.deepCopy()
		{
			return deepCopy();
		}
	}
}
