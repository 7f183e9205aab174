/*
 * Extends the member grid with entry of new rows on a query view. It builds column headers either
 * from a result set or from a table-design matrix, checks and submits the entered lines, and can
 * remove those lines from the result set again. Both constructors read application properties into
 * the flags that steer this behaviour, and public setters can change the flags later. For headers,
 * calculateHeaders builds the list; createHeaders then flushes the grid and swaps the list in,
 * while updateHeaders passes it to the base class. Checking first validates and resolves members,
 * then hands the work to a NewLineGridHelperService that is created on first use and kept in
 * newLineService.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl {
    public class NewLineGrid : MemberGrid, INewLineGrid, IMemberGrid, IDataGrid {
        /// <summary>
        /// Says whether the new-line check service is used. Every path in this class that sets it
        /// to true first confirms that the query view supports the service, and an unsupported view
        /// switches it back to false.
        /// </summary>
        internal bool useNewLineCheckService;
        /// <summary>
        /// Set from the fill-initial property at construction and by setInitialAsDefault.
        /// applyDefaultProperties only ever raises it to true, so without a matching property it
        /// keeps the bool default of false.
        /// </summary>
        internal bool enableInitialAsDefault;
        /// <summary>
        /// Says whether changed data cells are included. It is true after construction and changes
        /// only through setIncludeChangedDataCells.
        /// </summary>
        internal bool includeChanged;
        /// <summary>
        /// Helper that performs the new-line check and supplies dummy tuples. It is rebuilt
        /// whenever it is null or bound to another grid, so it always belongs to this instance when
        /// used.
        /// </summary>
        internal NewLineGridHelperService newLineService;
        /// <summary>
        /// When true, the finally block of checkNewLines removes the entered lines from the result
        /// set after every check. applyDefaultProperties never sets it, so it starts false.
        /// </summary>
        internal bool clearNewLinesAfterCheck;
        /// <summary>
        /// Runs from both constructors after the base constructor. A flag is enabled only when its
        /// property string equals X, ignoring case. A missing (null) value or any other text leaves
        /// the flag unchanged.
        /// </summary>
        private void applyDefaultProperties() {
            // Reset first, so that an unsupported view or a non-matching property ends with the
            // service turned off.
            useNewLineCheckService = false;
            dramevel.ip.bi.@base.application.environment.IPropertiesAccess properties;
            string value;
            // isNewLineCheckServiceSupported already covers a null query view, so the property is
            // read only when the view exists and supports the service.
            if (isNewLineCheckServiceSupported()) {
                properties = queryView.getApplication().getProperties();
                value = properties.getStringValue(dramevel.ip.bi.bundle.bics.classic.Registrator.PROPERTY_BICS_NEW_LINE_CHECK_ENABLED);
                if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, "X")) {
                    useNewLineCheckService = true;
                }
            }
            // A separate null check is needed here because the first block is skipped entirely for
            // a null view.
            if (queryView != null) {
                properties = queryView.getApplication().getProperties();
                value = properties.getStringValue(dramevel.ip.bi.bundle.bics.classic.Registrator.PROPERTY_BICS_NEW_LINE_FILL_INITIAL);
                if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, "X")) {
                    enableInitialAsDefault = true;
                }
            }
            // New members and changed cells are enabled by default, whatever the properties say.
            enableNewMembers = true;
            includeChanged = true;
        }
        /// <summary>
        /// Reports whether the query view supports the check service. As a side effect, a null or
        /// unsupported view also switches useNewLineCheckService off, so isNewLineCheckUsed cannot
        /// return true for such a view.
        /// </summary>
        public virtual bool isNewLineCheckServiceSupported() {
            if (queryView != null && queryView.supportsNewLineCheckService()) {
                return true;
            }
            useNewLineCheckService = false;
            return false;
        }
        /// <summary>
        /// Builds headers from a result set. It adds the row-axis characteristic headers from the
        /// base overload first, then one tuple header per column tuple in column order; for
        /// example, 2 row headers and 3 column tuples give 5 headers. It returns null when the
        /// result set is null or the rows axis has an active hierarchy, and createHeaders then
        /// leaves the grid unchanged.
        /// </summary>
        protected internal virtual java.util.ArrayList calculateHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet) {
            java.util.ArrayList headerList = null;
            if (resultSet != null && !resultSet.getRowsAxis().getAxis().isHierarchyActive()) {
                headerList = new java.util.ArrayList();
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis rowsAxis = resultSet.getRowsAxis();
                // The flags are passed straight to the base overload. A null result adds no row
                // headers but still lets the column headers follow.
                java.util.ArrayList rowHeaders = calculateHeaders(rowsAxis.getAxis().getCharacteristics(), false, true, true);
                if (rowHeaders != null) {
                    headerList.addAll(rowHeaders);
                }
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis columnsAxis = resultSet.getColumnsAxis();
                if (columnsAxis.getTuplesCount() > 0) {
                    for (int i = 0; i < columnsAxis.getTuplesCount(); i++) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple = columnsAxis.getTuple(i);
                        headerList.@add(new DataGridHeader(this, tuple));
                    }
                }
            }
            return headerList;
        }
        /// <summary>
        /// Builds one header per matrix column. A fixed column takes its header from the first
        /// context element of its column line: an explicit characteristic presentation, an
        /// attribute with its presentation, or else the next unused result-set presentation of the
        /// characteristic, continuing into its attributes' presentations. A data column takes the
        /// column-axis tuple behind its header-row cell. Columns with no usable information get
        /// consecutive number labels. The method returns null if there are no rows, no query view
        /// or result set, or the row hierarchy is active.
        /// </summary>
        protected internal virtual java.util.ArrayList calculateHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix matrix) {
            java.util.ArrayList headerList = null;
            if (matrix != null && matrix.getRowCount() > 0 && queryView != null && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)queryView).getResultSet() != null) {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)queryView).getResultSet();
                if (resultSet != null && !resultSet.getRowsAxis().getAxis().isHierarchyActive()) {
                    headerList = new java.util.ArrayList();
                    // Counts only the numbered fallback headers. For example, if only columns 0
                    // and 3 lack information, they are labelled "1" and "2".
                    int columnNumber = 0;
                    int rowCount = matrix.getRowCount();
                    int fixedRowsCount = matrix.getFixedRowsCount();
                    int headerRow = 0;
                    // The header row is the last fixed row when the fixed row count is between 1
                    // and the row count; for example, 3 fixed rows out of 10 gives row 2.
                    // Otherwise row 0 is used.
                    if (fixedRowsCount <= rowCount && fixedRowsCount > 0) {
                        headerRow = fixedRowsCount - 1;
                    }
                    int columnCount = matrix.getColumnCount();
                    int fixedColumnsCount = matrix.getFixedColumnsCount();
                    // Maps each characteristic to the number of its presentations that earlier
                    // fixed columns have used up. This makes repeated bare columns of the same
                    // characteristic step through its presentations in order.
                    java.util.HashMap usedPresentations = new java.util.HashMap();
                    for (int column = 0; column < columnCount; column++) {
                        if (column < fixedColumnsCount) {
                            java.util.List contextElements = matrix.getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS, column).getContext().getContextElements();
                            if (contextElements == null || contextElements.size() < 1) {
                                columnNumber++;
                                headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                                continue;
                            }
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement contextElement = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement)contextElements.@get(0);
                            if (contextElement == null) {
                                columnNumber++;
                                headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                                continue;
                            }
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = contextElement.getCharacteristic();
                            // The context element fixes the presentation here, so the
                            // per-characteristic counter is not advanced.
                            if (characteristic != null && contextElement.getAttribute() == null && contextElement.getPresentation() != null) {
                                headerList.@add(new DataGridHeader(this, characteristic, contextElement.getPresentation()));
                                continue;
                            }
                            if (characteristic != null && contextElement.getAttribute() != null) {
                                headerList.@add(new DataGridHeader(this, contextElement.getAttribute(), contextElement.getPresentation()));
                                continue;
                            }
                            // Example: a characteristic with two result-set presentations and one
                            // attribute presentation, shown in three bare fixed columns, yields
                            // presentation 0, then presentation 1, then the attribute's
                            // presentation (position 2 - 2 = 0). The counter ends at 3.
                            if (characteristic != null) {
                                int presentationIndex = 0;
                                if (usedPresentations.containsKey(characteristic)) {
                                    presentationIndex = ((java.lang.Integer)usedPresentations.@get(characteristic)).intValue();
                                } else {
                                    usedPresentations.put(characteristic, java.lang.Integer.valueOf(presentationIndex));
                                }
                                if (presentationIndex < ((java.util.List)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic).getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET)).size()) {
                                    headerList.@add(new DataGridHeader(this, characteristic, (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((java.util.List)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic).getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET)).@get(presentationIndex)));
                                    presentationIndex++;
                                    replaceHashMapValue(usedPresentations, characteristic, java.lang.Integer.valueOf(presentationIndex));
                                    continue;
                                }
                                dramevel.ip.bi.@base.application.@base.IModifiableList attributes = characteristic.getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
                                if (attributes != null && ((java.util.List)attributes).size() > 0) {
                                    // Position within the attribute presentations, counted once
                                    // the characteristic's own presentations are used up.
                                    int attributePresentationIndex = presentationIndex - ((java.util.List)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic).getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET)).size();
                                    int index = 0;
                                    bool found = false;
                                    // index runs in list order across the presentations of all
                                    // IQvAttribute attributes, null entries included, so
                                    // attributePresentationIndex selects one position in that flat
                                    // sequence.
                                    java.util.Iterator attributeIterator = ((java.util.List)attributes).iterator();
                                    while (!found && attributeIterator.hasNext()) {
                                        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)attributeIterator.next();
                                        if (attribute is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute) {
                                            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList presentations = attribute.getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
                                            if (presentations != null) {
                                                java.util.Iterator presentationIterator = ((java.util.List)presentations).iterator();
                                                while (presentationIterator.hasNext()) {
                                                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)presentationIterator.next();
                                                    if (presentation != null && index == attributePresentationIndex) {
                                                        headerList.@add(new DataGridHeader(this, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)attribute, presentation));
                                                        presentationIndex++;
                                                        replaceHashMapValue(usedPresentations, characteristic, java.lang.Integer.valueOf(presentationIndex));
                                                        found = true;
                                                        break;
                                                    }
                                                    index++;
                                                }
                                            }
                                        }
                                    }
                                    // If no attribute presentation matched, the counter stays
                                    // where it was and the column falls through to an empty
                                    // header.
                                    if (found) {
                                        continue;
                                    }
                                }
                            }
                        } else {
                            // For a data column, the cell in the header row supplies the tuple.
                            dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell = matrix.getCell(column, headerRow);
                            if (cell == null) {
                                columnNumber++;
                                headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                                continue;
                            }
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple;
                            if (cell is dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell) {
                                dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell pivotCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell)cell;
                                // Only pivot cells on the columns axis with a tuple are used. A
                                // table-design tuple is unwrapped to its base tuple so the header
                                // refers to the result-set tuple.
                                if (dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS.Equals(pivotCell.getAxisName()) && pivotCell.getTuple() != null) {
                                    tuple = pivotCell.getTuple();
                                    if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                        tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                    }
                                    if (tuple != null) {
                                        headerList.@add(new DataGridHeader(this, tuple));
                                        continue;
                                    }
                                }
                            } else {
                                // Non-pivot cells are read through their drag-and-drop definition.
                                // Either kind of tuple element gives its detail candidate tuple,
                                // which is unwrapped in the same way.
                                dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef dragDropDefinition = cell.getDragDropDefinition();
                                if (dragDropDefinition == null) {
                                    columnNumber++;
                                    headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                                    continue;
                                }
                                if (dragDropDefinition.getElement() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement) {
                                    tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement)dragDropDefinition.getElement()).getDetailCandidateTuple();
                                    if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                        tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                    }
                                    if (tuple != null) {
                                        headerList.@add(new DataGridHeader(this, tuple));
                                        continue;
                                    }
                                } else if (dragDropDefinition.getElement() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement) {
                                    tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)dragDropDefinition.getElement()).getDetailCandidateTuple();
                                    if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                        tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                    }
                                    if (tuple != null) {
                                        headerList.@add(new DataGridHeader(this, tuple));
                                        continue;
                                    }
                                }
                            }
                        }
                        // Reached when a column had information but no rule produced a header. The
                        // empty header keeps the header count equal to the column count.
                        headerList.@add(new DataGridHeader(this));
                    }
                }
            }
            return headerList;
        }
        /// <summary>
        /// Leaves exactly one entry for the characteristic, holding the new counter value.
        /// </summary>
        private void replaceHashMapValue(java.util.HashMap map, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, java.lang.Integer value) {
            if (map.containsKey(characteristic)) {
                map.@remove(characteristic);
            }
            map.put(characteristic, value);
        }
        /// <summary>
        /// Input is possible only when the query view allows data entry, a result set exists, and
        /// that result set's rows axis also allows data entry. If any of these is missing, the
        /// result is false.
        /// </summary>
        public override bool isInputEnabled() {
            if (queryView != null && queryView.isDataEntryEnabled()) {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)queryView).getResultSet();
                if (resultSet != null) {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis rowsAxis = resultSet.getRowsAxis();
                    if (rowsAxis != null && rowsAxis.isDataEntryEnabled()) {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Removes the data-entry tuples from the rows axis, drops the new data cells and resets
        /// the changed-cell markers in the result set. It then clears the tuple of every grid line
        /// so no line points to a removed tuple. Without a result set nothing happens.
        /// </summary>
        public virtual void clearNewLinesFromResultSet() {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)getQueryView()).getResultSet();
            if (resultSet != null) {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis rowsAxis = resultSet.getRowsAxis();
                rowsAxis.removeAllDataEntryTuples();
                resultSet.removeDataEntryNewDataCells();
                resultSet.resetChangedDataCells();
                if (lines != null) {
                    java.util.Iterator lineIterator = lines.iterator();
                    while (lineIterator.hasNext()) {
                        IDataGridLine line = (IDataGridLine)lineIterator.next();
                        line.setTuple(null);
                    }
                }
            }
        }
        /// <summary>
        /// Validates, resolves members if needed, then runs the helper's check. Each failed stage
        /// adds a grid warning and returns false. It throws when there is no query view or the view
        /// is not ready for input. submitNewLines calls it with submitIfCheckOk set to true.
        /// </summary>
        public virtual bool checkNewLines(bool submitIfCheckOk) {
            // Clears the old status and the grid and data-cell messages first, so the messages
            // left afterwards describe only this check.
            resetCurrentProcessingStatus();
            flushMessages(IDataGridMessage.MessageOrigin.Grid);
            flushMessages(IDataGridMessage.MessageOrigin.DataCell);
            if (queryView == null) {
                // Thrown before the try block, so the finally steps (copying messages and clearing
                // lines) do not run in this case.
                throw new DataGridException("no reference to BICS query view");
            }
            // Recorded so the finally block copies only the messages the query view added during
            // this check.
            int messageCountBefore = queryView.getMessageManagerBase().size();
            try {
                IDataGrid.GridState state = validate(true);
                // Grid states are compared by ordinal. Below NotResolved the check stops with a
                // warning; from NotResolved up to just below Resolved it triggers member
                // resolution.
                if (state.ordinal() < IDataGrid.GridState.NotResolved.ordinal()) {
                    setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveContainsInitial, true);
                    addMessage(new DataGridMessage(this, dramevel.ip.bi.@base.application.message.Level.WARNING, "NLG_ResolveContainsInitial", getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
                    return false;
                }
                if (state.ordinal() < IDataGrid.GridState.Resolved.ordinal()) {
                    if (!resolveMembers(true)) {
                        setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveFailed, true);
                        addMessage(new DataGridMessage(this, dramevel.ip.bi.@base.application.message.Level.WARNING, "NLG_ResolveFailed", getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
                        return false;
                    }
                    // Validated again because resolution can still leave some members unresolved.
                    state = validate(true);
                    if (state.ordinal() < IDataGrid.GridState.Resolved.ordinal()) {
                        setCurrentProcessingStatus(DataGridProcessingStatus.NLG_ResolveNotComplete, true);
                        addMessage(new DataGridMessage(this, dramevel.ip.bi.@base.application.message.Level.WARNING, "NLG_ResolveNotComplete", getClass(), IDataGridMessage.MessageOrigin.Grid, 0, 0));
                        return false;
                    }
                }
                if (!isInputEnabled()) {
                    throw new DataGridException("BICS query view is not input-ready");
                }
                // Rebinds the helper when needed, so a helper left over from another grid is never
                // used.
                if (newLineService == null || newLineService.getGrid() != this) {
                    newLineService = new NewLineGridHelperService(this);
                }
                return newLineService.doCheckNewLines(submitIfCheckOk);
            } finally {
                // Runs after success, early false returns and exceptions alike. It copies query
                // view messages from index messageCountBefore onward; for example, 4 before and 6
                // after copies messages 4 and 5. This relies on new messages being appended at the
                // end.
                if (queryView.getMessageManagerBase().size() > messageCountBefore) {
                    dramevel.ip.bi.@base.application.message.IMessage[] messages = queryView.getMessageManagerBase().getMessages().toArray();
                    for (int i = messageCountBefore; i < messages.Length; i++) {
                        addMessage(new DataGridMessage(this, messages[i], IDataGridMessage.MessageOrigin.Grid));
                    }
                }
                // With this flag set, entered lines are removed whatever the outcome of the check
                // or submit.
                if (clearNewLinesAfterCheck) {
                    clearNewLinesFromResultSet();
                }
            }
        }
        /// <summary>
        /// Both constructors apply the property-driven defaults once the base constructor has run.
        /// </summary>
        public NewLineGrid(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView) : base(queryView) {
            applyDefaultProperties();
        }
        public NewLineGrid(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView, IMemberGrid.ResolveMode mode) : base(queryView, mode) {
            applyDefaultProperties();
        }
        /// <summary>
        /// If no header list can be built, it returns false and keeps the current headers and
        /// lines. Otherwise it flushes the grid before swapping in the new headers.
        /// </summary>
        public virtual bool createHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet) {
            java.util.ArrayList headerList = calculateHeaders(resultSet);
            if (headerList != null) {
                flushGrid();
                headers = headerList;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Passes the computed list, which may be null, to the base updateHeaders.
        /// </summary>
        public virtual bool updateHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet) {
            java.util.ArrayList headerList = calculateHeaders(resultSet);
            return updateHeaders(headerList);
        }
        /// <summary>
        /// Same replace-or-keep behaviour as the result-set overload, with headers taken from the
        /// matrix.
        /// </summary>
        public virtual bool createHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix matrix) {
            java.util.ArrayList headerList = calculateHeaders(matrix);
            if (headerList != null) {
                flushGrid();
                headers = headerList;
                return true;
            }
            return false;
        }
        public virtual bool updateHeaders(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix matrix) {
            java.util.ArrayList headerList = calculateHeaders(matrix);
            return updateHeaders(headerList);
        }
        /// <summary>
        /// Alternative matrix header builder. It requires both axes to have no active hierarchy and
        /// reads every column, fixed or not, from its header-row cell. Fixed columns take a
        /// characteristic, with no presentation, from a rows-axis pivot cell, from the left cell of
        /// a twin cell with no axis name, or from a non-pivot cell's drag-and-drop element. Data
        /// columns take the column tuple in the same way as calculateHeaders.
        /// </summary>
        protected internal virtual java.util.ArrayList calculateHeaders_Old(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix matrix) {
            java.util.ArrayList headerList = null;
            if (matrix != null && matrix.getRowCount() > 0 && queryView != null && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)queryView).getResultSet() != null) {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)queryView).getResultSet();
                if (resultSet != null && !resultSet.getColumnsAxis().getAxis().isHierarchyActive() && !resultSet.getRowsAxis().getAxis().isHierarchyActive()) {
                    headerList = new java.util.ArrayList();
                    int columnNumber = 0;
                    int rowCount = matrix.getRowCount();
                    int fixedRowsCount = matrix.getFixedRowsCount();
                    int headerRow = 0;
                    if (fixedRowsCount <= rowCount && fixedRowsCount > 0) {
                        headerRow = fixedRowsCount - 1;
                    }
                    int columnCount = matrix.getColumnCount();
                    int fixedColumnsCount = matrix.getFixedColumnsCount();
                    for (int column = 0; column < columnCount; column++) {
                        dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell = matrix.getCell(column, headerRow);
                        if (cell == null) {
                            columnNumber++;
                            headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                            continue;
                        }
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple;
                        if (cell is dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell) {
                            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell pivotCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell)cell;
                            if (column < fixedColumnsCount) {
                                if (dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS.Equals(pivotCell.getAxisName())) {
                                    if (pivotCell.getDragDropObject() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
                                        headerList.@add(new DataGridHeader(this, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)pivotCell.getDragDropObject(), (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)null));
                                        continue;
                                    }
                                } else if (pivotCell.getAxisName() == null && pivotCell.getPivotCellType() == dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellType.TWIN && pivotCell.getLeftCell().getDragDropObject() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
                                    headerList.@add(new DataGridHeader(this, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)pivotCell.getLeftCell().getDragDropObject(), (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)null));
                                    continue;
                                }
                            }
                            // Tuple headers apply only to data columns whose pivot cell lies on
                            // the columns axis.
                            if (column >= fixedColumnsCount && dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS.Equals(pivotCell.getAxisName()) && pivotCell.getTuple() != null) {
                                tuple = pivotCell.getTuple();
                                if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                    tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                }
                                if (tuple != null) {
                                    headerList.@add(new DataGridHeader(this, tuple));
                                    continue;
                                }
                            }
                        } else {
                            dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef dragDropDefinition = cell.getDragDropDefinition();
                            if (dragDropDefinition == null) {
                                columnNumber++;
                                headerList.@add(new DataGridHeader(this, java.lang.String.valueOf(columnNumber)));
                                continue;
                            }
                            // A characteristic element gives a header only in a fixed column; in a
                            // data column it falls through to the tuple checks or to an empty
                            // header.
                            if (dragDropDefinition.getElement() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic && column < fixedColumnsCount) {
                                headerList.@add(new DataGridHeader(this, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)dragDropDefinition.getElement(), (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)null));
                                continue;
                            }
                            if (column >= fixedColumnsCount) {
                                if (dragDropDefinition.getElement() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement) {
                                    tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement)dragDropDefinition.getElement()).getDetailCandidateTuple();
                                    if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                        tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                    }
                                    if (tuple != null) {
                                        headerList.@add(new DataGridHeader(this, tuple));
                                        continue;
                                    }
                                } else if (dragDropDefinition.getElement() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement) {
                                    tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)dragDropDefinition.getElement()).getDetailCandidateTuple();
                                    if (tuple is dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) {
                                        tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple)tuple).getBaseTuple();
                                    }
                                    if (tuple != null) {
                                        headerList.@add(new DataGridHeader(this, tuple));
                                        continue;
                                    }
                                }
                            }
                        }
                        headerList.@add(new DataGridHeader(this));
                    }
                }
            }
            return headerList;
        }
        /// <summary>
        /// Returns null when input is not enabled. Otherwise the helper, first bound to this grid,
        /// supplies the tuple.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDummyDataEntryTuple() {
            if (!isInputEnabled()) {
                return null;
            }
            if (newLineService == null || newLineService.getGrid() != this) {
                newLineService = new NewLineGridHelperService(this);
            }
            return newLineService.getDummyDataEntryTuple();
        }
        /// <summary>
        /// Submitting always runs the full validate, resolve and check path before the helper
        /// submits.
        /// </summary>
        public virtual bool submitNewLines() {
            return checkNewLines(true);
        }
        /// <summary>
        /// The request takes effect only if the view supports the service. It returns the value
        /// actually stored, so asking for true on an unsupported view returns false.
        /// </summary>
        public virtual bool setUseNewLineCheckService(bool useNewLineCheckService) {
            if (isNewLineCheckServiceSupported()) {
                this.useNewLineCheckService = useNewLineCheckService;
            } else {
                this.useNewLineCheckService = false;
            }
            return this.useNewLineCheckService;
        }
        public virtual bool isNewLineCheckUsed() {
            return useNewLineCheckService;
        }
        /// <summary>
        /// Uses &amp;= instead of &amp;&amp; so that every header is synced even after one fails.
        /// The result is true only if all headers succeed, and it is true when there are no
        /// headers.
        /// </summary>
        public virtual bool syncHeaderDataCellTuples() {
            bool result = true;
            java.util.Iterator headerIterator = headers.iterator();
            while (headerIterator.hasNext()) {
                IDataGridHeader header = (IDataGridHeader)headerIterator.next();
                result &= header.syncHeaderDataCellTuple();
            }
            return result;
        }
        /// <summary>
        /// Returns the value passed in, not the previous setting; setInitialAsDefault and
        /// setNewMembersAllowed do the same.
        /// </summary>
        public virtual bool setClearNewLinesAfterCheck(bool clearNewLinesAfterCheck) {
            this.clearNewLinesAfterCheck = clearNewLinesAfterCheck;
            return clearNewLinesAfterCheck;
        }
        public virtual bool isClearNewLinesAfterCheck() {
            return clearNewLinesAfterCheck;
        }
        public virtual bool setInitialAsDefault(bool initialAsDefault) {
            enableInitialAsDefault = initialAsDefault;
            return initialAsDefault;
        }
        public virtual bool isInitialAsDefault() {
            return enableInitialAsDefault;
        }
        /// <summary>
        /// Writes the base class's enableNewMembers flag, which applyDefaultProperties sets to true
        /// at construction.
        /// </summary>
        public virtual bool setNewMembersAllowed(bool forceAllowNewMembers) {
            enableNewMembers = forceAllowNewMembers;
            return forceAllowNewMembers;
        }
        public virtual void setIncludeChangedDataCells(bool includeChanged) {
            this.includeChanged = includeChanged;
        }
        public virtual bool isIncludeChangedDataCells() {
            return includeChanged;
        }
    }
}
