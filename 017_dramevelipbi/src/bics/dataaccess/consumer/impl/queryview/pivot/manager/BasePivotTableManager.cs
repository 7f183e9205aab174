/*
 * Turns a query view's result set into a layered grid matrix for pivot display, and caches the
 * work behind two validity flags. buildVirtualMatrix first revalidates the dataset: the result set
 * state, the dynamic attributes of each axis and the scaling axis. It then revalidates the
 * rendering, which puts the four sections into a block-merge matrix and wraps it in converter,
 * clipping, optional table-interface and optional deep-copy layers. A dataset rebuild always
 * clears the rendering flag, so a new rendering follows it. A one-time scaling-factor check can
 * force a second dataset pass, and subclasses supply the two factories for the axis momentum
 * sections.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix.impl;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;
using dramevel.ip.bi.@base.application.display.matrix;
using java;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.manager
{
	/// <summary> This class encapsulate the BasePivotTableManager functionality.
	/// </summary>
	public abstract class BasePivotTableManager : java.lang.Object, IPivotTableManager, ISessionBoundObject
	{
		/// <summary>
		/// While true, validateDataset skips its work; invalidateDataset and the scaling-factor
		/// refresh in buildVirtualMatrix clear it.
		/// </summary>
		protected internal bool validDataset;
		/// <summary>
		/// While true, validateRendering returns at once; invalidateRendering clears it, and every
		/// dataset rebuild calls that.
		/// </summary>
		protected internal bool validRendering;

		/// <summary> indicates, if the test for the optional refresh to find the necessary scaling factors should be executed</summary>
		private bool isScalingCheckInitial;

		/// <summary> the axis that shows the scaling units/currencies in its header</summary>
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Axis scalingFactorAxis;

		protected internal IPivotTableSettings settings;
		/// <summary>
		/// Outermost layer produced by validateRendering and returned by getVirtualMatrix; it is
		/// null when there is nothing to render.
		/// </summary>
		protected internal dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix uniGridMatrix;
        /// <summary>
        /// Only validateDataset sets this, and validateRendering reads it without a null check, so
        /// the dataset must be validated first.
        /// </summary>
        protected internal dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State resultSetState;
		/// <summary>
		/// validateDataset creates these lazily and nulls them when there is neither data nor
		/// pending new lines; validateRendering depends on them being set under that same
		/// condition.
		/// </summary>
		protected internal IAxisDynamicAttributes dynamicAttributesRows;
		protected internal IAxisDynamicAttributes dynamicAttributesColumns;

		/// <summary> the result set size </summary>
		private long rsSize;

		/// <summary>
		/// Rebuilt on every rendering pass from the matching axis dynamic attributes.
		/// </summary>
		protected internal ISection_I_Momentum momentumRows;
		protected internal ISection_I_Momentum momentumColumns;

		/// <summary>
		/// Always divided by three before use, so each use adds 2 units to a column width in
		/// computeColWidths.
		/// </summary>
		private const float EX_IN_PIXEL = 6f;

		/// <summary>
		/// Used for an axis whose query view axis has an active hierarchy; the other factory covers
		/// every other axis.
		/// </summary>
		protected internal abstract ISection_I_Momentum createSection_I_Hier(IAxisDynamicAttributes iada);

		protected internal abstract ISection_I_Momentum createSection_I_Std(IAxisDynamicAttributes iada);

		/// <summary> Validates the dataset and the rendering information of the virtual matrix.<br />
		/// <br />
		/// <i>Note:</i> The available query result data must be open to a result set, before this method is called.
		/// </summary>
		/// <returns> 2, if the dataset was rebuilt, 1, if only the rendering was rebuilt, 0 otherwise
		/// </returns>
		public virtual int buildVirtualMatrix()
		{
			// The table interface receives the current settings and can prepare before any
			// validation runs.
			ITableInterface tableInterface = settings.getTableInterface();
			if (tableInterface != null)
			{
				tableInterface.setSettings(settings);
				tableInterface.initMatrixBuild();
			}
			// Order matters: validateDataset clears the rendering flag when it rebuilds, so
			// validateRendering must run after it to pick up the new data.
			int returnCode = validateDataset() ? 1 : 0;
			int status = validateRendering() ? 1 : 0;
			// This check fires at most once per invalidateDataset. When it fires, the dataset and
			// rendering are rebuilt again, and the codes from that second pass replace the first.
			if (shouldRefreshDatasetForScalingFactor())
			{
                validDataset = false;
				returnCode = validateDataset() ? 1 : 0;
				status = validateRendering() ? 1 : 0;
			}
			// Maps the two flags to the documented code. Nothing rebuilt gives 0 and only
			// rendering gives 1. A dataset rebuild gives 2 whatever the rendering flag says,
			// because a dataset rebuild always forces a new rendering too.
			if ((returnCode == 0) && (status == 0))
			{
				status = 0;
			}
			else if (returnCode == 0)
			{
				status = 1;
			}
			else
			{
				status = 2;
			}
			return status;
		}

		/// <summary>
		/// Returns true when it rebuilt the dataset and false when the flag said the dataset was
		/// still valid.
		/// </summary>
		private bool validateDataset()
		{
			if (!validDataset)
			{
				// getApplication reaches the application through the query view, so profiling
				// starts here and ends below only when a query view exists.
				IStatisticEvent profilingEvent = (settings.getQueryView() != null) ? getApplication().getStatisticManager().startProfilingEvent("Validate dataset") : null;

				if (settings.getQueryView() != null)
				{
                    // This call also stores the result set size that the scaling check reads
                    // later.
                    resultSetState = checkResultSetState();
                    // Pending new lines count as content even when the result set is empty, so the
                    // axis attributes are still built for data entry.
                    if ((resultSetState.hasData() || settings.getNewLinesCount() > 0))
					{
						if (dynamicAttributesRows == null)
						{
							dynamicAttributesRows = new AxisDynamicAttributes(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, settings);
						}
						if (dynamicAttributesColumns == null)
						{
							dynamicAttributesColumns = new AxisDynamicAttributes(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS, settings);
						}
						dynamicAttributesRows.refresh(0);
						dynamicAttributesColumns.refresh(0);
						// Rows win over columns when both headers carry scaling units; FREE means
						// that neither header does.
						if (dynamicAttributesRows.getHasScalingUnitInHeader())
						{
							scalingFactorAxis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS;
						}
						else if (dynamicAttributesColumns.getHasScalingUnitInHeader())
						{
							scalingFactorAxis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS;
						}
						else
						{
							scalingFactorAxis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE;
						}
					}
					else
					{
						// With the attributes gone, shouldRefreshDatasetForScalingFactor returns
						// false, and validateRendering's own data test skips section building.
						dynamicAttributesRows = null;
						dynamicAttributesColumns = null;
					}
				}
				else
				{
                    // Without a query view there is nothing to read, so the state is forced to no
                    // data.
                    resultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
					dynamicAttributesRows = null;
					dynamicAttributesColumns = null;
				}
				validDataset = true;
				// A rebuilt dataset makes any existing rendering stale.
				invalidateRendering();
				if (settings.getQueryView() != null)
				{
					getApplication().getStatisticManager().endEvent(profilingEvent);
				}
				return true;
			}
			return false;
		}

		/// <summary> This method validates the rendering information.</summary>
		/// <returns> <code>true</code> for dataset changes, <code>false</code> otherwise
		/// </returns>
		public virtual bool validateRendering()
		{
			if (!validRendering)
			{
                // This repeats the test under which validateDataset created the dynamic
                // attributes, and the branch dereferences them without null checks.
                if (resultSetState.hasData() || settings.getNewLinesCount() > 0)
				{
					IStatisticEvent profilingEvent = getApplication().getStatisticManager().startProfilingEvent("Validate rendering");
					IAxisSettings headerSettingsColumns = settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS);
					IAxisSettings headerSettingsRows = settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS);
					// If both headers and the data area are hidden, there is nothing to draw and
					// the matrix becomes null.
					if ((headerSettingsColumns.isHeaderVisible() || headerSettingsRows.isHeaderVisible()) || settings.isDataVisible())
					{
						if (dynamicAttributesRows.getQueryViewAxis().isHierarchyActive())
						{
							momentumRows = createSection_I_Hier(dynamicAttributesRows);
						}
						else
						{
							momentumRows = createSection_I_Std(dynamicAttributesRows);
						}
						momentumRows.setHasMasterdataDocuments(settings.hasDocIconsMasterData());
						momentumRows.setHasMetadataDocuments(settings.hasDocIconsMetaData());
						// Each momentum is initialised before any section is built from it.
						momentumRows.init();
						if (dynamicAttributesColumns.getQueryViewAxis().isHierarchyActive())
						{
							momentumColumns = createSection_I_Hier(dynamicAttributesColumns);
						}
						else
						{
							momentumColumns = createSection_I_Std(dynamicAttributesColumns);
						}
						momentumColumns.setHasMasterdataDocuments(settings.hasDocIconsMasterData());
						momentumColumns.setHasMetadataDocuments(settings.hasDocIconsMetaData());
						momentumColumns.init();
						IPivotCellFactory cellFactory = getCellFactory();
						// Section_I takes both axis momentums. Section_II_III is built once per
						// axis: the column one becomes section 2 and the row one section 3.
						// Section_IV combines those two with the result set.
						Section_I section1 = new Section_I(getClientType(), settings, momentumRows, momentumColumns, cellFactory);
						Section_II_III section2 = new Section_II_III(getClientType(), momentumColumns, cellFactory);
						Section_II_III section3 = new Section_II_III(getClientType(), momentumRows, cellFactory);
						// The cast requires the query view to also be an
						// IRsResultSetManagerSimple; otherwise it throws.
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((IRsResultSetManagerSimple)settings.getQueryView()).getResultSet();
						Section_IV section4 = Section_IV.create(getClientType(), getApplication(), section3, section2, resultSet, settings.hasDocIconsData(), cellFactory);
						IVirtualMatrixBlockMerge matrix = (IVirtualMatrixBlockMerge)IVirtualMatrixBlockMerge.FACTORY.instantiateObject(getSessionAnchor());
						matrix.setup(getClientType(), cellFactory);
						IVirtualMatrix virtualMatrix = matrix;
						// The section built from both axes is attached only when both headers are
						// shown.
						if (headerSettingsRows.isHeaderVisible() && headerSettingsColumns.isHeaderVisible())
						{
							matrix.setSection_I(section1);
						}
						matrix.setDropObjectForBlankSectionII(settings.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
						// A hidden header's section is still passed to the matrix, through the
						// separate hidden setter.
						if (headerSettingsColumns.isHeaderVisible())
						{
							VirtualMatrixPivot section_II = new VirtualMatrixPivot(section2);
							matrix.setSection_II(section_II);
						}
						else
						{
							matrix.setSection_II_hidden(section2);
						}
						matrix.setDropObjectForBlankSectionIII(settings.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
						if (headerSettingsRows.isHeaderVisible())
						{
							matrix.setSection_III(section3);
						}
						else
						{
							matrix.setSection_III_hidden(section3);
						}
						// The data section is attached only when data is visible and the result
						// set has at least one data cell.
						if (settings.isDataVisible() && resultSet.getAvailableDataCellCount() > 0)
						{
							matrix.setSection_IV(section4);
						}
						matrix.initMatrix();
						IInteractiveMatrixCallback matrixCallback = settings.getInteractiveMatrixCallback();
						if (matrixCallback != null)
						{
							// The callback may return a different matrix with inserted lines;
							// every later step, including widths and block sizes, uses that
							// returned matrix.
							virtualMatrix = matrixCallback.insertLines(matrix, section3, section2, section4);
						}
						// Column widths are computed here only when there is no table interface; a
						// null result from computeColWidths is passed on unchanged.
						if (settings.isComputeColWidthsEnabled() && (settings.getTableInterface() == null))
						{
							int[] ds = computeColWidths(virtualMatrix);
							virtualMatrix.setPreferredColumnWidths(ds);
						}
						headerSettingsRows.getBlockSize();
						headerSettingsColumns.getBlockSize();
						int rowBlockSize = settings.getBlockRowSize();
						int colBlockSize = settings.getBlockColumnSize();
						int totalBlockCellSize = settings.getBlockCellSize();
						// Above 100 cells per block, a block size missing on one axis is derived
						// from the other axis. Example: total 1000, row size 0, column size 30 and
						// 12 result columns give min(12, 30) = 12, so the row block is ceil(1000 /
						// 12) = 84.
						if (totalBlockCellSize > 100)
						{
							if ((rowBlockSize == 0) && (colBlockSize > 0))
							{
								int noOfColumns = resultSet.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).size();
								if (noOfColumns > colBlockSize)
								{
									noOfColumns = colBlockSize;
								}
								// Guards the division when the axis has no members; the block size
								// then stays zero.
								if (noOfColumns > 0)
								{
									rowBlockSize = (int)java.lang.Math.ceil((double)totalBlockCellSize / (double)noOfColumns);
									headerSettingsRows.setBlockSize(rowBlockSize);
								}
							}
							else if ((rowBlockSize > 0) && (colBlockSize == 0))
							{
								// Mirror case: rows are bounded, and the column block becomes
								// ceil(total / min(row count, row block size)).
								int noOfRows = resultSet.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).size();
								if (noOfRows > rowBlockSize)
								{
									noOfRows = rowBlockSize;
								}
								if (noOfRows > 0)
								{
									colBlockSize = (int)java.lang.Math.ceil((double)totalBlockCellSize / (double)noOfRows);
									headerSettingsColumns.setBlockSize(colBlockSize);
								}
							}
						}
						int blockRowSize;
						// Zero means no block limit and becomes -1. Below, -1 sets the block to
						// the whole row or column count of the virtual matrix.
						if (rowBlockSize == 0)
						{
							blockRowSize = -1;
						}
						else
						{
							blockRowSize = rowBlockSize;
						}
						int blockColumnSize;
						if (colBlockSize == 0)
						{
							blockColumnSize = -1;
						}
						else
						{
							blockColumnSize = colBlockSize;
						}
						if (blockRowSize == -1)
						{
							headerSettingsRows.setBlockSize(virtualMatrix.getRowCount());
						}
						if (blockColumnSize == -1)
						{
							headerSettingsColumns.setBlockSize(virtualMatrix.getColumnCount());
						}
						// Wrapping order from inside out: global settings over the virtual matrix,
						// the optional converter, the clipping window, then the optional
						// table-interface and deep-copy layers. uniGridMatrix ends up holding the
						// outermost layer.
						VirtualMatrixGlobalSettings globalSettings = new VirtualMatrixGlobalSettings(virtualMatrix, settings);
						IMxGridMatrix convertedSourceMatrix = createMatrixConverter(globalSettings, "mc");
						MxGridVirtualClipping gridVirtualClipping = new MxGridVirtualClipping("Data Area Window", convertedSourceMatrix);
						// The window starts at each axis's data-from position and shows at most
						// its data-max count of scrollable columns or rows.
						gridVirtualClipping.setHorizontalPosition(settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS).getDataFrom());
						gridVirtualClipping.setMaxVisibleScrollableColumns(settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS).getDataMaxCount());
						gridVirtualClipping.setVerticalPosition(settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS).getDataFrom());
						gridVirtualClipping.setMaxVisibleScrollableRows(settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS).getDataMaxCount());
						uniGridMatrix = gridVirtualClipping;
						ITableInterface tableInterface = settings.getTableInterface();
						if (tableInterface != null)
						{
							uniGridMatrix = tableInterface.getMatrix(getClientType(), uniGridMatrix, 0);
						}
						if (settings.hasDeepCopyLayer())
						{
							VirtualMatrixDeepCopy deepCopyLayer = new VirtualMatrixDeepCopy();
							deepCopyLayer.setup("DeepCopy", getClientType(), uniGridMatrix);
							uniGridMatrix = deepCopyLayer;
						}
						getApplication().getStatisticManager().endEvent(profilingEvent);
					}
					else
					{
						uniGridMatrix = null;
					}
				}
				else
				{
					uniGridMatrix = null;
				}
				// The flag is set and true is returned even when uniGridMatrix was set to null.
				validRendering = true;
				return true;
			}
			return false;
		}

		/// <summary>This methods checks wether the dataset needs to be refreshed to
		/// evaluate scaling factors in the result set values. If yes, true is
		/// returned. If not, false is returned. The test will only run once, and
		/// only if the forced scaling factor display for new lines is enabled
		/// in the settings.</summary>
		/// <returns> True for refresh dataset, false for no refresh
		/// </returns>
		private bool shouldRefreshDatasetForScalingFactor()
		{
			// Before the first dataset pass, or when no axis attributes exist, there is nothing to
			// test.
			if ((((settings == null) || ((object)resultSetState == null)) || (dynamicAttributesRows == null)) || (dynamicAttributesColumns == null))
			{
				return false;
			}
			if (isScalingCheckInitial && settings.isForceScalingFactorDisplayForNewLines())
			{
				// The flag is cleared before testing, so the check runs only once until
				// invalidateDataset sets it again.
				isScalingCheckInitial = false;
				int hasNewLines = (settings.getNewLinesCount() > 0) ? 1 : 0;
                // True when the state reports data but the stored result set size is zero.
                int emptyData = ((resultSetState.hasData()) && rsSize == 0) ? 1 : 0;
				int scaling = (settings.hasScalingFactors() && !settings.hasNoScalingFactor()) ? 1 : 0;
				int noScalingHeader = (!dynamicAttributesColumns.getHasScalingUnitInHeader() && !dynamicAttributesRows.getHasScalingUnitInHeader()) ? 1 : 0;
				// All four must hold: new lines are pending, the result set is empty, scaling
				// factors are in use, and no header already shows a scaling unit.
				if ((((hasNewLines != 0) && (emptyData != 0)) && (scaling != 0)) && (noScalingHeader != 0))
				{
					return true;
				}
				return false;
			}
			return false;
		}

		protected internal virtual IApplication getApplication()
		{
			return settings.getQueryView().getApplication();
		}

		/// <summary> Checks if the result set contains data to display. 
		/// If not and data entry is enabled with new lines to create, 
		/// the result set is reported as having data.</summary>
        /// <returns><see cref="dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State"/> of the result set.</returns>
		private ResultSet.State checkResultSetState()
		{
			IQueryView queryView = settings.getQueryView();
            IResultSet resultSet = ((IRsResultSetManagerSimple)queryView).getResultSet();
            ResultSet.State state = resultSet.getState();
			// Stored as a side effect for shouldRefreshDatasetForScalingFactor.
			rsSize = resultSet.getResultSetSize();
            // A state without data is reported as DATA_AVAILABLE only when data entry is enabled
            // and new lines are requested, so the table can still render rows for input.
            if (!state.hasData() && queryView.isDataEntryEnabled() && settings.getNewLinesCount() > 0)
			{
                return ResultSet.State.DATA_AVAILABLE;
			}
            return state;
		}

		/// <summary> Invalidates the rendering information.</summary>
		public virtual void invalidateRendering()
		{
			// Leaves the dataset flag alone, so the next build redoes only the rendering.
			validRendering = false;
		}

		protected internal virtual IPivotCellFactory getCellFactory()
		{
			return settings.getCellFactory();
		}

		protected internal virtual GenericClientType getClientType()
		{
			return settings.getClientType();
		}

		public virtual ISessionAnchor getSessionAnchor()
		{
			return settings.getQueryView().getSessionAnchor();
		}

		/// <summary> Computes the widths of all columns</summary>
		/// <param name="matrix">virtual matrix</param>
		/// <returns> int[]; if no width can be calculated returns null
		/// </returns>
		protected internal virtual int[] computeColWidths(IVirtualMatrix matrix)
		{
			IStatisticEvent profilingEvent = getApplication().getStatisticManager().startProfilingEvent("Compute column widths");

			int numRows = matrix.getRowCount();
			int numCols = matrix.getColumnCount();
			int extraColWidth;
            // Any row select mode other than NONE reserves an extra leading slot. That slot stays
            // zero, and every computed width moves up one index.
            if (!settings.getAxisSettings(dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS).getSelectMode().Equals(IAxisSettings.SelectMode.NONE))
			{
				extraColWidth = 1;
			}
			else
			{
				extraColWidth = 0;
			}
			int[] colWidths = new int[numCols + extraColWidth];
			int maxWidthComment = 0;
			// Widths are in character units: text length plus fixed allowances. The maximum over
			// each column's cells is rounded to an int.
			for (int col = 0; col < numCols; col++)
			{
				for (int row = 0; row < numRows; row++)
				{
					IPivotCell pivotCell = matrix.getPivotCell(col, row);
					if (pivotCell != null)
					{
						float length = 0;
						if (pivotCell.getText() != null)
						{
							if (pivotCell.getPivotCellType().isTypeOf(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellType.HEAD_AREA))
							{
								// StringUtils.computeLength measures head-area text. A result of
								// -1 abandons the whole computation, and the method returns null.
								float len = StringUtils.computeLength(pivotCell.getText());
								if (!(len == -1))
								{
									length += len;
								}
								else
								{
									maxWidthComment = 1;
									// This leaves only the row loop; the check after that loop
									// also stops the column loop.
									break;
								}
							}
							else
							{
								// Other cells count raw characters.
								length += java.lang.String.instancehelper_length(pivotCell.getText());
							}
						}
						GenericSortDirection sortDirection = pivotCell.getSortDirection();
						if (sortDirection != null && !(sortDirection.Equals(GenericSortDirection.DISABLED)))
						{
							// Allowance of 2 units for an enabled sort direction.
							length += EX_IN_PIXEL / 3.0f;
						}
						GenericDrillState drillState = pivotCell.getDrillState();
						if (pivotCell.getPivotCellType().isTypeOf(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellType.HIERARCHY) && (drillState != null && !(drillState.Equals(GenericDrillState.ATTRIBUTE))))
						{
							// Hierarchy cells with a drill state other than ATTRIBUTE get about
							// 1.33 units.
							length += 8.0f / 6.0f;
						}
						if ((object)pivotCell.getAxisName() == ((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) && pivotCell.getHierarchyLevel() > 0)
						{
							// Row-axis indentation of 2 units per hierarchy level; level 3 adds 36
							// / 6 = 6.
							length += 12 * pivotCell.getHierarchyLevel() / 6.0f;
						}
						// A document symbol, like a lock on a data cell below, adds about 2.33
						// units.
						if (pivotCell.isDocumentSymbolVisible())
						{
							length += 7.0f / 3.0f;
						}
						if (pivotCell is IDataPivotCell)
						{
							IDataPivotCell dataPivotCell = (IDataPivotCell)pivotCell;
							if (dataPivotCell.isLocked())
							{
								length += 7.0f / 3.0f;
							}
						}
						// Fixed padding of 2 on every cell. Example: a locked data cell with 7
						// characters gives 7 + 2.33 + 2 = 11.33, stored as 11 if that beats the
						// column's current width.
						length += EX_IN_PIXEL / 3.0f;
						// Compares against the already rounded stored width, which keeps the
						// maximum for each column.
						if (!(length > colWidths[col + extraColWidth]))
						{
							continue;
						}
						colWidths[col + extraColWidth] = java.lang.Math.round(length);
					}
				}
				if (maxWidthComment != 0)
				{
					break;
				}
			}
			// The profiling event is closed on both exits, including the null result.
			getApplication().getStatisticManager().endEvent(profilingEvent);
			if (maxWidthComment != 0)
			{
				return null;
			}
			return colWidths;
		}

		/// <summary> Callback for creation of converter matrix. Uses the optional attached factory
		/// or returns the given parameter source matrix.
		/// </summary>
		/// <param name="sourceMatrix">Virtual matrix. Main matrix in PivotTable domain.
		/// </param>
		/// <param name="namespace">additional addition info to the Namespace
		/// </param>
		/// <returns> IMxGridMatrix</returns>
		protected internal virtual IMxGridMatrix createMatrixConverter(IVirtualMatrix sourceMatrix, string @namespace)
		{
			// Without a factory the source matrix is returned unchanged, so it must itself
			// implement IMxGridMatrix or the final cast throws.
			IConverterMatrixFactory converterMatrixFactory = settings.getConverterMatrixFactory();
			object converterMatrix;
			if (converterMatrixFactory != null)
			{
				converterMatrix = converterMatrixFactory.createConverterMatrix(sourceMatrix, @namespace);
			}
			else
			{
				converterMatrix = sourceMatrix;
			}
			return (IMxGridMatrix)converterMatrix;
		}

		/// <summary>
		/// Settings stay null here; setup or setSettings must run before any build, because
		/// buildVirtualMatrix reads settings first.
		/// </summary>
		public BasePivotTableManager()
		{
			validDataset = false;
			validRendering = false;
			isScalingCheckInitial = true;
			scalingFactorAxis = null;
		}

		public virtual void setup(ISessionAnchor sessionAnchor)
		{
			// Replaces any earlier settings with new ones bound to the session; the validity flags
			// are not reset.
			settings = new PivotTableSettings();
			settings.setup(sessionAnchor);
		}

		public virtual IPivotTableSettings getSettings()
		{
			return settings;
		}

		public virtual void setSettings(IPivotTableSettings settings)
		{
			// Swapping settings does not clear the validity flags, so the cached matrix stays
			// until invalidateDataset or invalidateRendering runs.
			this.settings = settings;
		}

		public virtual IMxGridMatrix getVirtualMatrix()
		{
			// Builds lazily, then returns the outermost layer, which may be null.
			buildVirtualMatrix();
			return uniGridMatrix;
		}

        public virtual ResultSet.State getResultSetState()
		{
			return resultSetState;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getScalingFactorAxis()
		{
			// Null until a dataset pass finds content; after that it keeps its last value even
			// when a later pass finds none.
			return scalingFactorAxis;
		}

		public virtual void invalidateDataset()
		{
			validDataset = false;
			// Also re-arms the one-time scaling-factor check. Rendering is cleared later, when the
			// next validateDataset rebuilds the dataset.
			isScalingCheckInitial = true;
		}

		public virtual bool isValidDataset()
		{
			return validDataset;
		}
	}
}
