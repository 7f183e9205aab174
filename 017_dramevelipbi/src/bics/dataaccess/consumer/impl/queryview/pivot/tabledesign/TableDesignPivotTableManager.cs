/*
 * Builds the rendered grid for a pivot table whose query view is a table-design view, and falls
 * back to the base manager's rendering for any other view. setup creates the settings object that
 * the other methods read through the shared settings field, so it must run before rendering or
 * merging settings. validateRendering creates a row and a column momentum section through
 * createSection_I_Hier or createSection_I_Std and wires them into title, header and data sections.
 * It merges those sections into one virtual matrix, sizes the axis blocks, and wraps the result in
 * clipping, table-interface and deep-copy layers stored in uniGridMatrix. Once the validRendering
 * flag is set, later calls return false without rebuilding.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign{
	/// <summary>
	/// Reuses the inherited fields (settings, resultSetState, the dynamic attributes, the momentum
	/// sections, validRendering, uniGridMatrix) and overrides only section creation, settings
	/// handling and rendering.
	/// </summary>
	public class TableDesignPivotTableManager : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.manager.BasePivotTableManager
	{
		/// <summary>
		/// Returns the settings field that setup fills; createSection_I_Std and validateRendering
		/// read it through here or directly.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings getSettings() {
			return this.settings;
		}
		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum createSection_I_Hier(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes dataset)
		{
			// Unlike createSection_I_Std, this returns the plain hierarchy section regardless of
			// the query view or the table-design switch.
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.Section_I_MomentumHier(dataset);
		}
		
		[LineNumberTable(new byte[] { 159, 185, 108, 107, 112, 117, 233, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum createSection_I_Std(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes dataset)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqueryView = this.getSettings().getQueryView();
			// The table-design section is chosen only when all three checks pass: the view is a
			// table-design view, its module manager is an IModuleManager (the is test is also
			// false when getModuleManager returns null), and that manager reports table design
			// enabled; otherwise the standard section is built.
			if (iqueryView is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView && iqueryView.getModuleManager() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager.IModuleManager && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager.IModuleManager)iqueryView.getModuleManager()).isTableDesignEnabled())
			{
				return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)new TableDesignSection_I_MomentumStd(dataset);
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum.Section_I_MomentumStd(dataset);
		}

		/// <summary>
		/// Creates nothing itself; the settings object comes from setup.
		/// </summary>
		[LineNumberTable(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableDesignPivotTableManager() {
		}

		[LineNumberTable(new byte[] { 159, 179, 107, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor) {
			// Replaces any previous settings with a new table-design settings object and
			// initialises it with the session before any other method uses it.
			this.settings = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings)(new TableDesignPivotTableSettings());
			this.settings.setup(sessionAnchor);
		}
		
		[LineNumberTable(new byte[] { 12, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setSettings(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings settings) {
			// Copies the given values into the existing settings object rather than swapping the
			// reference, so the object created in setup, and its table-design type, is kept; a
			// settings object must therefore already be in place.
			this.settings.putAll(settings);
		}
		
		[LineNumberTable(new byte[] {
			27, 117, 137, 139, 127, 2, 113, 145, 255, 7, 
			70, 117, 114, 101, 178, 118, 118, 203, 117, 114, 
			101, 178, 118, 118, 235, 72, 103, 159, 0, 116, 
			148, 114, 255, 6, 70, 119, 142, 196, 118, 232, 
			69, 156, 107, 105, 105, 133, 233, 69, 156, 107, 
			105, 133, 233, 70, 125, 201, 232, 71, 141, 
			103, 118, 228, 72, 127, 1, 127, 6, 255, 9, 
			72, 103, 135, 109, 173, 109, 105, 143, 115, 105, 
			132, 136, 115, 168, 148, 115, 105, 132, 136, 115, 
			232, 70, 103, 99, 101, 164, 103, 99, 101, 164, 
			104, 191, 9, 104, 255, 9, 71, 127, 15, 228, 
			76, 239, 70, 142, 124, 156, 124, 156, 136, 141, 
			103, 186, 112, 103, 120, 136, 133, 135, 101, 167, 
			103, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool validateRendering() {
			// Only table-design query views use the rendering below; any other view gets the base
			// manager's rendering unchanged.
			if (!(this.getSettings().getQueryView() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView)) {
				return base.validateRendering();
			}
			else {
				// Rebuilds only when the rendering is not yet valid; true means a grid was
				// produced or cleared to null, and false means nothing was done and uniGridMatrix
				// is untouched.
				if (!this.validRendering) {
					// A grid is built when the result set has data or at least one new line is
					// pending; otherwise uniGridMatrix is set to null.
					if (this.resultSetState.hasData() || this.settings.getNewLinesCount() > 0)
					{					
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IAxisSettings columnAxis = this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS);
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IAxisSettings rowAxis = this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS);
						// Building continues only if at least one of column header, row header or
						// data is visible; with all three hidden the grid is null.
						if (columnAxis.isHeaderVisible() || rowAxis.isHeaderVisible() || this.settings.isDataVisible())
						{
							// Each axis independently gets a hierarchy section when its query-view
							// axis has an active hierarchy, and otherwise a standard one, which
							// may be the table-design variant.
							if (this.dynamicAttributesRows.getQueryViewAxis().isHierarchyActive())
							{
								this.momentumRows = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)(object)this.createSection_I_Hier((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes)this.dynamicAttributesRows);
							} else{
								this.momentumRows = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)(object)this.createSection_I_Std((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes)this.dynamicAttributesRows);
							}
							// Document-icon flags are set before init so init already sees them;
							// rows and columns receive the same flags.
							this.momentumRows.setHasMasterdataDocuments(this.settings.hasDocIconsMasterData());
							this.momentumRows.setHasMetadataDocuments(this.settings.hasDocIconsMetaData());
							this.momentumRows.init();
							if (this.dynamicAttributesColumns.getQueryViewAxis().isHierarchyActive())
							{
								this.momentumColumns = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)(object)this.createSection_I_Hier((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes)this.dynamicAttributesColumns);
							} else{
								this.momentumColumns = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ISection_I_Momentum)(object)this.createSection_I_Std((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes)this.dynamicAttributesColumns);
							}
							this.momentumColumns.setHasMasterdataDocuments(this.settings.hasDocIconsMasterData());
							this.momentumColumns.setHasMetadataDocuments(this.settings.hasDocIconsMetaData());
							this.momentumColumns.init();

							// One cell factory is shared by the title, header and data sections
							// and by the merged matrix, so every cell comes from the same source.
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory = this.getCellFactory();
							// The title section needs both momentum sections, so both must be
							// initialised first; each header section wraps one of them.
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title.Section_I titleSection = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title.Section_I(this.getClientType(), this.settings, this.momentumRows, this.momentumColumns, cellFactory);
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header.Section_II_III headerSectionColumn = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header.Section_II_III(this.getClientType(), this.momentumColumns, cellFactory);
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header.Section_II_III headerSectionRow = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header.Section_II_III(this.getClientType(), this.momentumRows, cellFactory);
							// The query view is cast to IRsResultSetManagerSimple to reach its
							// result set; the data section is built from it, and its axis sizes
							// later drive the block-size calculation.
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)this.settings.getQueryView()).getResultSet();
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV dataSection = TableDesignSection_IV.create(this.getClientType(), this.getApplication(), headerSectionRow, headerSectionColumn, resultSet, this.settings.hasDocIconsData(), cellFactory);

							// The merged matrix comes from the session-scoped factory and is set
							// up with the client type and shared cell factory before any section
							// is attached.
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge mergedVirtualMatrix = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge)dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge.FACTORY.instantiateObject(this.getSessionAnchor());
							mergedVirtualMatrix.setup(this.getClientType(), cellFactory);
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix virtualMatrix = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)mergedVirtualMatrix;
							// The title corner is attached only when both headers are visible;
							// otherwise that corner is left unset.
							if (rowAxis.isHeaderVisible() && columnAxis.isHeaderVisible())
							{
								mergedVirtualMatrix.setSection_I(titleSection);
							}
							// Each header area first receives its query-view axis as the drop
							// target for a blank header, then either the visible section or the
							// hidden variant, so the header section is passed in even when not
							// shown.
							mergedVirtualMatrix.setDropObjectForBlankSectionII(this.settings.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
							if (columnAxis.isHeaderVisible())
							{
								// The visible column header is wrapped in a VirtualMatrixPivot,
								// while the row header below is attached directly.
								dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixPivot virtualMatrix1 = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixPivot(headerSectionColumn);
								mergedVirtualMatrix.setSection_II(virtualMatrix1);
							}
							else
							{
								mergedVirtualMatrix.setSection_II_hidden(headerSectionColumn);
							}
							mergedVirtualMatrix.setDropObjectForBlankSectionIII(this.settings.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
							if (rowAxis.isHeaderVisible())
							{
								mergedVirtualMatrix.setSection_III(headerSectionRow);
							}
							else
							{
								mergedVirtualMatrix.setSection_III_hidden(headerSectionRow);
							}
							// The data section is attached only when data is visible and the
							// result set reports at least one available data cell; with zero cells
							// the matrix has no data area.
							if (this.settings.isDataVisible() && resultSet.getAvailableDataCellCount() > 0)
							{
								mergedVirtualMatrix.setSection_IV(dataSection);
							}
							// Runs after all sections are attached and before lines are inserted,
							// widths computed or block sizes read from the matrix.
							mergedVirtualMatrix.initMatrix();

							//add additional rows ...
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager.IInteractiveMatrixCallback matrixCallback = this.settings.getInteractiveMatrixCallback();
							// The callback may return a different matrix; from here on
							// virtualMatrix, not mergedVirtualMatrix, is what the width,
							// block-size fallback and global settings steps use.
							if (matrixCallback != null)
							{
								virtualMatrix = matrixCallback.insertLines(mergedVirtualMatrix, headerSectionRow, headerSectionColumn, dataSection);
							}

							// Preferred widths are computed only when enabled and no table
							// interface is configured.
							if (this.settings.isComputeColWidthsEnabled() && this.settings.getTableInterface() == null)
							{
							    int[] colWidths = this.computeColWidths((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)virtualMatrix);
							    ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)virtualMatrix).setPreferredColumnWidths(colWidths);
							}

							
						    // The axis block sizes are read before any adjustment below, so the -1
						    // fallback below depends on the original values unless a size is derived.
						    int actualRowBlockSize = rowAxis.getBlockSize();
							int actualColBlockSize = columnAxis.getBlockSize();
							int actualBlockSize = this.settings.getBlockRowSize();
							int blockColumnSize = this.settings.getBlockColumnSize();
							int specifiedBlockSize = this.settings.getBlockCellSize();
							int recommended;
							// With a cell budget above 100 and exactly one of block row size and
							// block column size at zero, the zero side is derived as the budget
							// divided by the other side's count, rounded up; if both are set, both
							// are zero, or the budget is at most 100, nothing is derived.
							if (specifiedBlockSize > 100)
							{
								if (actualBlockSize == 0 && blockColumnSize > 0)
								{
									// Example: budget 1000, block row size 0, block column size
									// 30, result set with 12 columns; recommended stays 12 (not
									// above 30), so the row block becomes ceil(1000/12) = 84,
									// written to the row axis and used as the row block size
									// below.
									recommended = resultSet.getAxis((dramevel.ip.bi.bics.dataaccess.@base.constants.Axis)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).size();
									if (recommended > blockColumnSize)
									{
									    recommended = blockColumnSize;
									}
									// A result-set axis of size zero leaves the sizes unchanged
									// and avoids dividing by zero.
									if (recommended > 0){
									    actualBlockSize = (int)(global::System.Math.Ceiling((double)specifiedBlockSize/(double)recommended));
									    rowAxis.setBlockSize(actualBlockSize);
									    actualRowBlockSize = actualBlockSize;
									}
								}
								else if (actualBlockSize > 0 && blockColumnSize == 0)
								{
								    // Example: budget 1000, block row size 50, block column size
								    // 0, 200 result rows; recommended is capped at 50, so the
								    // column block becomes ceil(1000/50) = 20 and is written to
								    // the column axis.
								    recommended = resultSet.getAxis((dramevel.ip.bi.bics.dataaccess.@base.constants.Axis)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).size();
									if (recommended > actualBlockSize)
									{
										recommended = actualBlockSize;
									}
									if (recommended > 0){
									    blockColumnSize = (int)(global::System.Math.Ceiling((double)specifiedBlockSize/(double)recommended));
									    columnAxis.setBlockSize(blockColumnSize);
									    actualColBlockSize = blockColumnSize;
									}
								}
							}
							int rowCount;
							int columnCount;
							// A zero block size is turned into -1, which below makes that axis
							// block span the whole matrix.
							if (actualRowBlockSize == 0)
							{
							    rowCount = -1;
							}
							else
							{
							    rowCount = actualRowBlockSize;
							}
							if (actualColBlockSize == 0)
							{
							    columnCount = -1;
							}
							else
							{
							    columnCount = actualColBlockSize;
							}
							// Example: row block size 0 with nothing derived and a matrix of 250
							// rows sets the row axis block size to 250.
							if (rowCount == -1)
							{
							    rowAxis.setBlockSize(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)virtualMatrix).getRowCount());
							}
							if (columnCount == -1)
							{
							    columnAxis.setBlockSize(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)virtualMatrix).getColumnCount());
							}
							
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings settings = this.settings;
							// The matrix and settings are bundled into global settings, converted
							// to a grid matrix, and wrapped in a clipping window positioned by
							// each axis's data-from value and limited by its data-max count.
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixGlobalSettings matrixGlobalSettings = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixGlobalSettings(virtualMatrix, settings);
							dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix newMatrix = this.createMatrixConverter(matrixGlobalSettings, "mc");
  							// add clipping layer
  							dramevel.ip.bi.@base.application.display.matrix.impl.MxGridVirtualClipping virtualGridMatrix = new dramevel.ip.bi.@base.application.display.matrix.impl.MxGridVirtualClipping("Data Area Window", newMatrix);
							virtualGridMatrix.setHorizontalPosition(this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS).getDataFrom());
							virtualGridMatrix.setMaxVisibleScrollableColumns(this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.COLUMNS).getDataMaxCount());
							virtualGridMatrix.setVerticalPosition(this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS).getDataFrom());
							virtualGridMatrix.setMaxVisibleScrollableRows(this.settings.getAxisSettings((dramevel.ip.bi.@base.application.display.attributes.GenericAxis)dramevel.ip.bi.@base.application.display.attributes.GenericAxis.ROWS).getDataMaxCount());
							dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix virtualGridMatrixForPivotTable = virtualGridMatrix;
							// The clipping grid is stored first; the table interface and the
							// deep-copy layer, when present, each wrap the current uniGridMatrix
							// in turn, so deep copy ends up outermost.
							this.uniGridMatrix = virtualGridMatrixForPivotTable;
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface.ITableInterface tableInterface = this.settings.getTableInterface();
							if (tableInterface != null)
							{
								// The table interface receives the clipping grid and returns the
								// grid to keep in its place.
								this.uniGridMatrix = tableInterface.getMatrix(this.getClientType(), this.uniGridMatrix, 0);
							}
							if (this.settings.hasDeepCopyLayer())
							{
							    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixDeepCopy deepCopyMatrix = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix.VirtualMatrixDeepCopy();
							    deepCopyMatrix.setup("DeepCopy", this.getClientType(), this.uniGridMatrix);
							    this.uniGridMatrix = deepCopyMatrix;
							}
						}
						else
						{
							// No header and no data are visible, so no grid is kept.
							this.uniGridMatrix = null;
						}
					}
					else
					{
						// No data and no pending new lines, so no grid is kept.
						this.uniGridMatrix = null;
					}
					// Set in both the built and the null outcome, so a following call returns
					// false rather than rebuilding.
					this.validRendering = true;
					return true;
				}
				return false;
			}
		}
	}
}
