using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Logging;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.core.models.grid{
    [Serializable()]
    public class CrNewLines: ICrNewLines, IInteractiveMatrixCallback
    {
        private class NewLineContainer
        {
            public IRsAxisTuple newTuple;
            public IPivotCell[] headerLine;
            public IPivotCell[] dataLine;
            public IPivotCell[] fullLine;

            public void createFullLine()
            {
                // The full line is the header cells followed by the data cells, which matches the
                // grid's column order.
                fullLine = new IPivotCell[headerLine.Length + dataLine.Length];
                Array.Copy(headerLine, 0, fullLine, 0, headerLine.Length);
                Array.Copy(dataLine, 0, fullLine, headerLine.Length, dataLine.Length);
            }
        }
        
        #region Private fields

        private ICrGrid mGrid;
        private ITableDesignManager mTableDesignManager;
        private Dictionary<String, int> mCharacteristic2ColumnMap = new Dictionary<String, int>();
        private IMxGridMatrix mMatrix;
        private IMxGridMatrix mOrigin;
        private IVirtualMatrixInsert mNewLines;
        private IVirtualMatrix mNewLinesFullBackup;
        private IVirtualMatrixInsert mInvalidNewLinesBackup;
        private Int32 mNoOfNewLines = -1;
        private bool mTransferNewLinesToMatrix, mUseNewLinesFullBackup;
        #endregion  
        
        #region Constructor
        public CrNewLines(ICrGrid iGrid
        ){
            mGrid = iGrid;
        }

        #endregion

        #region Public Methods and Operators

        public ITableDesignManager TableDesignManager
        {
            set
            {
                mTableDesignManager = value;
            }
        }

        public int NumberOfNewLines
        {
            get { return mNoOfNewLines; }
            set
            {
                mNoOfNewLines = value;
            }
        }

        public IMxGridMatrix Matrix
        {
            set
            {
                mMatrix = value;
            }
        }

        /// <summary>Transfers all valid new lines to the matrix, provided at least one new line is valid.</summary>
        /// <returns>Always true.</returns>
        public bool TransferNewLinesToBics()
        {
            // Rendering is triggered only when at least one line can be transferred. The return
            // value is true either way.
            if (AtLeastOneNewLineIsValid())
            {
                // The flag is read by insertLines during validateRendering. The finally block
                // resets it even if rendering throws, so a later render does not transfer lines.
                mTransferNewLinesToMatrix = true;
                try
                {
                    //invalidateRendering and validateRendering cause an insertion of new lines
                    mTableDesignManager.getQueryView().createPivotTableManager().invalidateRendering();
                    mTableDesignManager.getQueryView().createPivotTableManager().validateRendering();
                }
                finally
                {
                    mTransferNewLinesToMatrix = false;
                }
            }

            return true;
        }

        /// <summary>Determines wether or not at least one new line is considered as good/complete</summary>
        /// <returns>Returns true, if one new line can be transfered to the matrix, false otherwise</returns>
        public bool AtLeastOneNewLineIsValid()
        {
            if (mNewLines == null) return false;
            bool[] isVirtualColumn = GetVirtualColumnInformation();
            for (int lLine = 0; lLine < mNewLines.getRowCount(); lLine++)
            {
                if (IsValidLine(lLine, false, false, isVirtualColumn))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Marks all new lines as being not transfered back to BICS. 
        /// If there is a backup of a previous planning buffer, the behavior is different:
        /// Then the original planning buffer membership values are restored or the partially filled new lines</summary>
        /// <returns>true in case of successful marking, false otherwise</returns>
        public bool MarkAllNewLinesAsNotTransferedToBics()
        {
            mUseNewLinesFullBackup = true;
            return true;
        }

        public void DiscardNewLines()
        {
            mInvalidNewLinesBackup = null;
            mNewLinesFullBackup = null;
        }

        /// <summary>This method gets the new line cell located at the specified index.</summary>
        /// <param name="iColumn">column index</param>
        /// <param name="iRow">row index</param>
        /// <returns>Returns the new line cell located at the specified index or null is no new line is available for this position.</returns>
        public IPivotCell GetPivotCell(int iColumn, int iRow)
        {
            //Prevent setting of data in case of New Lines Check Service active
            if (CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(mGrid))
            {
                return null;
            }

            // Maps a grid row to a row of mNewLines, which sit at the bottom of the matrix.
            // Example: 20 matrix rows and 3 new lines give lRow = iRow - 17, so grid rows 17 to 19
            // become new lines 0 to 2.
            int lRow = iRow - mMatrix.getRowCount() + mNoOfNewLines;

            // A negative lRow means the grid row lies above the new lines section, so there is no
            // new line cell there.
            if ((iColumn < 0) || (lRow < 0))
            {
                return null;
            }

            IMxGridCell lGridCell = mNewLines.getCell(iColumn, lRow);

            IPivotCell lPivotCell = lGridCell as IPivotCell;
            return lPivotCell;
        }

        /// <summary>sets the given text to the new line cell located at the specified index.</summary>
        /// <param name="iCol">column index</param>
        /// <param name="iRow">row index</param>
        /// <param name="iText">text to be set</param>
        /// <returns>true in case of success, false otherwise</returns>
        public bool SetNewLineCellText(int iCol, int iRow, string iText)
        {
            bool retVal = false;
            IPivotCell lNewCell = GetPivotCell(iCol, iRow);

            if (lNewCell != null)
            {
                lNewCell.setText(iText);

                //Planning data cells: check wether or not input value can be set
                if ((lNewCell is IDataPivotCell) && (lNewCell.isDataInputVisible()))
                {
                    if (IsValidInputStringForDataCell(iCol, iRow, iText))
                    {
                        retVal = true;
                    }
                    else
                    {
                        string lMeasureName = GetDataCellMeasureName(iCol, iRow);
                        Exception lMessageException = new Exception(CoLanguageOptions.GetLocalizedText("msg.xl.NL.InvalidDataVal", "Invalid value for measure {0}", new object [] { lMeasureName }));      //$NON-NLS-1$
                        CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageException);
                        CrSession.Instance.Messenger.Add(lMessageConfig);
                        CrSession.Instance.MessageUi.Show();
                    }
                }
                else
                {
                    retVal = true;
                }
                
            }
            return retVal;
        }

        /// <summary>Sets the presentation of the new line cell which is the specified position. The cell has to be an
        /// instance of IHeaderPivotCell.</summary>
        /// <param name="iCol">column index.</param>
        /// <param name="iRow">row index.</param>
        /// <param name="iPresentation">presentation to be set.</param>
        /// <returns>Returns true in case of success, false otherwise.</returns>
        public bool SetNewLineHeaderCellPresentation(int iCol, int iRow, Presentation iPresentation)
        {
            IHeaderPivotCell lNewHeaderCell = GetPivotCell(iCol, iRow)  as IHeaderPivotCell;
            if (lNewHeaderCell != null)
            {
                lNewHeaderCell.setPresentation(iPresentation);
                return true;
            }
            return false;
        }

        /// <summary>Sets the characteristic member of the new line cell located at specified position. The cell has to
        /// be an instance of IHeaderPivotCell.</summary>
        /// <param name="iCol">column index.</param>
        /// <param name="iRow">row index.</param>
        /// <param name="iCharacteristicMember">characteristic member to be set.</param>
        /// <returns>Returns true in case of success, false otherwise.</returns>
        public bool SetNewLineHeaderCellCharacteristicMember(int iCol, int iRow, IQvCharacteristicMember iCharacteristicMember)
        {
            IHeaderPivotCell lNewHeaderCell = GetPivotCell(iCol, iRow) as IHeaderPivotCell;
            return SetNewLineHeaderCellCharacteristicMember(lNewHeaderCell, iCharacteristicMember);
        }

        /// <summary>Sets the attribute member of the new line cell located at specified position. The cell has to
        /// be an instance of IHeaderPivotCell.</summary>
        /// <param name="iCol">column index.</param>
        /// <param name="iRow">row index.</param>
        /// <param name="iAttributeMember">attribute member to be set.</param>
        /// <returns>Returns true in case of success, false otherwise.</returns>
        public bool SetNewLineHeaderCellAttributeMember(int iCol, int iRow, IQvAttributeMember iAttributeMember)
        {
            IHeaderPivotCell lNewHeaderCell = GetPivotCell(iCol, iRow) as IHeaderPivotCell;
            return SetNewLineHeaderCellAttributeMember(lNewHeaderCell, iAttributeMember);
        }

        /// <summary>Sets the invalid attribute which indicates the cell should have a white background. The cell has to
        /// be an instance of IHeaderPivotCell.</summary>
        /// <param name="iCol">column index.</param>
        /// <param name="iRow">row index.</param>
        /// <param name="iHasInvalidValue">planning error of new line.</param>
        public void SetNewLinePlanError(int iCol, int iRow, bool iHasInvalidValue)
        {
            IHeaderPivotCell lNewHeaderCell = GetPivotCell(iCol, iRow) as IHeaderPivotCell;
            if (lNewHeaderCell != null)
            {
                lNewHeaderCell.setHasInvalidValue(iHasInvalidValue);
            }
        }

        /// <summary>Handles the input enable state of the missing cells of the specified new line.</summary>
        public bool ProcessNewLineCells()
        {
            if (mNewLines != null)
            {
                //supress the display of the key figures cells of the whole new lines section
                bool[] isVirtualColumn = GetVirtualColumnInformation();

                #region Handle input enable of separate data cells and "other" dimension header cells

                for (int lLine = 0; lLine < mNewLines.getRowCount(); lLine++)
                {
                    // Built again for each line. Header cells that share a characteristic and
                    // attribute key are grouped so that only one of them accepts input.
                    Dictionary<string, List<IHeaderPivotCell>> dataEntryCharacteristicMembers = new Dictionary<string, List<IHeaderPivotCell>>();

                    //supress the input of separate characteristic members
                    for (int lCol = 0; lCol < mMatrix.getFixedColumnsCount(); lCol++)
                    {
                        // isVirtualColumn must have at least as many entries as there are fixed
                        // columns. A null value from GetVirtualColumnInformation would throw here.
                        if (isVirtualColumn[lCol])
                        {
                            continue;
                        }

                        IHeaderPivotCell lHeaderCell = mNewLines.getCell(lCol, lLine) as IHeaderPivotCell;

                        if (lHeaderCell == null)
                        {
                            continue;
                        }

                        //insert cell in the dictionary. The key is used to identify cells of the same dimension
                        string characteristicMemberKey = GetKeyForHeaderCell(lHeaderCell); // [characteristic_attribute]
                        if (characteristicMemberKey == null)
                        {
                            continue;
                        }
                        List<IHeaderPivotCell> headerCells;
                        dataEntryCharacteristicMembers.TryGetValue(characteristicMemberKey, out headerCells);

                        if (headerCells != null)
                        {
                            //value found, cells of the same dimension already exist
                            headerCells.Add(lHeaderCell);
                        }
                        else
                        {
                            headerCells = new List<IHeaderPivotCell>();
                            headerCells.Add(lHeaderCell);
                            dataEntryCharacteristicMembers.Add(characteristicMemberKey, headerCells);
                        }
                    }

                    //make sure for each dimension, that only one cell is visible
                    foreach (KeyValuePair<string, List<IHeaderPivotCell>> pair in dataEntryCharacteristicMembers)
                    {
                        List<IHeaderPivotCell> list = pair.Value;
                        if (list.Count > 1)
                        {
                            //only if two or more cells of the current dimension exist, the input cells should be set to visible
                            bool inputVisibleFound = false;    //at least one input cell of the current dimension has to get a repaint

                            foreach (IHeaderPivotCell header in list)
                            {
                                if (header.isTupleElementInputVisible())
                                {
                                    inputVisibleFound = true;    //at least one input of the current dimension has to be set
                                    header.setIsTupleElementInputVisible(false);
                                }
                            }

                            if (inputVisibleFound)
                            {
                                // Only the first cell of a group gets input back. The others stay
                                // read-only so a dimension cannot be entered twice in one line.
                                list[0].setIsTupleElementInputVisible(true);
                            }
                        }
                    }


                    #region "Case other in Columns" - Should new lines be enabled on arbitrary level?
                    bool lIsNewLinesOnAnyLevel = mTableDesignManager.getQueryView().isNewLinesOnAnyLevel();
                    #endregion

                    //handle the input enable-state of the key figure cells in the new line
                    EnableDataCellsOfNewLinesForInput(mMatrix, mNewLines, mNoOfNewLines, lLine, isVirtualColumn, lIsNewLinesOnAnyLevel);

                }

                #endregion
            }

            return true;
        }

        /// <summary>For the new lines section the planning buffer is defined again. The integrity of the planning buffer is very important.
        /// It must cover all K - Cells of all new lines</summary>
        /// <param name="iMatrix">	The matrix which contains the new lines.</param>
        /// <param name="iNewLines">The matrix which holds all new lines.</param>
        /// <param name="iNumberOfNewLines">The number of new lines.</param>
        /// <param name="iRow">The new line which should be processed.</param>
        /// <param name="isVirtualColumn">Information about columns <c>false</c> physical Columns <c>true</c> virtual Columns.</param>
        /// <param name="iIsNewLinesOnAnyLevel">does "other" dimension occur on columns</param>
        internal void EnableDataCellsOfNewLinesForInput(IMxGridMatrix iMatrix, IVirtualMatrixInsert iNewLines, int iNumberOfNewLines, int iRow, bool[] isVirtualColumn, bool iIsNewLinesOnAnyLevel)
        {
            if (iMatrix == null) return;
            if (iNewLines == null)
            {
                return;
            }

            if (isVirtualColumn == null)
            {
                return;
            }

            //Should the data cell be writable / read only?
            bool lIsEditingEnabled = false;

            for (int lCol = iMatrix.getFixedColumnsCount(); lCol < iMatrix.getColumnCount(); lCol++)
            {
                if (isVirtualColumn[lCol])
                {
                    continue;
                }

                IDataPivotCell lDataCell = iNewLines.getCell(lCol, iRow) as IDataPivotCell;

                if (lDataCell == null)
                {
                    continue;
                }

                // Uses the same bottom-of-matrix offset as GetPivotCell. The matrix cell in the
                // new line's row supplies the result set data cell that decides whether entry is
                // enabled.
                IDataPivotCell lDataCellFromMatrix = iMatrix.getCell(lCol, iRow + iMatrix.getRowCount() - iNumberOfNewLines) as IDataPivotCell;

                if (lDataCellFromMatrix == null)
                {
                    continue;
                }

                IRsDataCell lResultSetDataCell = lDataCellFromMatrix.getResultsetDataCell();

                if (lResultSetDataCell == null)
                {
                    continue;
                }

                lIsEditingEnabled = lResultSetDataCell.isDataEntryEnabled();

                //Dispaly the K - Cells of the new lines only as input activated cells if the original renderer, representing the planning buffer supports planning as far as
                //the fixed columns of the new lines section are concerned.
                lDataCell.setIsDataInputVisible(lIsEditingEnabled);
                        

                if (lIsEditingEnabled && !iIsNewLinesOnAnyLevel)
                {
                    #region Do not display data cells of planning buffer lines which have results on arbitrary level
                    // The loop starts at row 0 and runs through the fixed header rows above the
                    // data. lTopRow holds only the upper bound.
                    for (int lTopRow = iMatrix.getFixedRowsCount(), i = 0; i < lTopRow; i++)
                    {
                        //get the header cell
                        IHeaderPivotCell lHeaderCellOfMatrix = iMatrix.getCell(lCol, i) as IHeaderPivotCell;

                        if (lHeaderCellOfMatrix == null)
                        {
                            continue;
                        }

                        // planning is disallowed for result nodes=leaf, result members and alternative hierarchies

                        if (lHeaderCellOfMatrix.getDrillState() != GenericDrillState.LEAF)
                        {
                            lDataCell.setIsDataInputVisible(false);
                            break;
                        }

                        //get the characteristic member: if we have a ResultMember, don't show input field, we are in
                        //SID -1 view! -> there might be characteristics in other headers where drill state == leaf
                        IQvCharacteristicMember lMember = lHeaderCellOfMatrix.getCharacteristicMember();
                        if (lMember != null)
                        {
                            // Result members also turn off input, even when other headers in the
                            // same column are leaves.
                            if (lMember.getType() == MemberType.RESULT)
                            {
                                lDataCell.setIsDataInputVisible(false);
                                break;
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>rebuild the map using the values in mNewLines, but only if new lines exist</summary>
        public void RebuildCharacteristicToColumnMap()
        {
            if (mNoOfNewLines > 0)
            {
                // The current mNewLines becomes the full backup, and the map records each key's
                // column in it. Together they give RestoreNewLineValues the previous layout to
                // match against.
                mNewLinesFullBackup = mNewLines;
                mCharacteristic2ColumnMap.Clear();
                if ((mNewLinesFullBackup != null) && (mNewLinesFullBackup.getRowCount() > 0))
                {
                    for (int lCol = 0; lCol < mNewLinesFullBackup.getColumnCount(); lCol++)
                    {
                        // Only row 0 is read, because every new line has the same column layout.
                        IPivotCell lCell = mNewLinesFullBackup.getCell(lCol, 0) as IPivotCell;
                        // Virtual columns are skipped, so they never receive restored values.
                        ITableDesignSemanticLineModifiable lLine = mGrid.GetTableDesignManager().getAddressManager().getLine(TdAxis.COLUMNS, lCol);
                        if ((lLine != null) && lLine.isVirtual())
                        {
                            continue;
                        }
                        try
                        {
                            String lKey = GetKeyForPivotCell(lCell, lCol);

                            // Only the first column with a given key is kept. A later duplicate
                            // key is not added to the map.
                            if ((lKey != null) && !mCharacteristic2ColumnMap.ContainsKey(lKey))
                            {
                                mCharacteristic2ColumnMap.Add(lKey, lCol);
                            }
                        }
                        catch (Exception)
                        {
                            CoLogger.Write("Exception retrieving Key for pivot cell. Ignoring cell"); //$NON-NLS-1$
                        }
                    }
                }
            }
        }
        #endregion

        #region IInteractiveMatrixCallback Members

        public IVirtualMatrix insertLines(
            IVirtualMatrix iOrigin,
            ISection_II_III iRowRenderer,
            ISection_II_III iColumnRenderer,
            ISection_IV iGenesisSectionIV)
        {
            //Prevent inserting of new lines in case of New Lines Check Service active
            if (CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(mGrid))
            {
                return iOrigin;
            }

            // Zero means new lines are switched off. The default -1 still leads into
            // CreateNewLines, where no lines get prepared.
            if (mNoOfNewLines == 0)
            {
                //if there are no new lines anymore then no further insertLines callback can happen
                return iOrigin;
            }

            IVirtualMatrix lNewLinesMatrix = CreateNewLines(iOrigin, iRowRenderer, iColumnRenderer, iGenesisSectionIV);

            //see wether or not simulation has been triggered. If it has been triggered, transfer the current valid new lines
            if (mTransferNewLinesToMatrix)
            {
                IVirtualMatrix lPartiallyEmptyOriginMatrix = TransferNewLinesToMatrix(lNewLinesMatrix);
                if (lPartiallyEmptyOriginMatrix != null)
                {
                    lNewLinesMatrix = lPartiallyEmptyOriginMatrix;
                }    
            }

            return lNewLinesMatrix;
        }
        #endregion
        
        #region Private Methods

        #region Restore partially written new line values after matrix manipulations

        /// <summary>Gets the key which identifies the column content of a header or data cell</summary>
        private string GetKeyForPivotCell(IPivotCell lPivotCell, int lCol)
        {
            var lKey = null as string;

            if (lPivotCell is IHeaderPivotCell)
            {
                lKey = GetKeyForHeaderCell( (IHeaderPivotCell) lPivotCell);
                
            }
            else if (lPivotCell is IDataPivotCell)
            {
                lKey = GetKeyForDataCell( (IDataPivotCell) lPivotCell, lCol);
            }
            return lKey;
        }

        private string GetKeyForHeaderCell(IHeaderPivotCell iHeaderPivotCell)
        {
            string key = null;

            if (iHeaderPivotCell != null)
            {
                ITitleState titleState = iHeaderPivotCell.getTitleState();

                if (titleState != null)
                {
                    IQvAttribute iAttribute = titleState.getAttribute();

                    if (iAttribute != null)
                    {
                        string lAttributeName = iAttribute.getName();

                        IQvCharacteristic iCharacteristic = titleState.getCharacteristic();
                        if (iCharacteristic != null)
                        {
                            string lCharacteristicUniqueName = iCharacteristic.getName();

                            if (!String.IsNullOrEmpty(lCharacteristicUniqueName) && !String.IsNullOrEmpty(lAttributeName))
                            {
                                // Attribute headers get the key "<characteristic>_<attribute>" so
                                // they stay apart from the plain characteristic column of the same
                                // dimension.
                                key = lCharacteristicUniqueName + "_"+ lAttributeName; //$NON-NLS-1$
                            }
                        }
                    }
                    else
                    {
                        IQvCharacteristic iCharacteristic = titleState.getCharacteristic();
                        if (iCharacteristic != null)
                        {
                            key = iCharacteristic.getName();
                        }
                    }
                }
                else
                {
                    // Cells without a title state fall back to the characteristic of their tuple
                    // element.
                    IRsAxisTupleElement lRsAxisTupleElement = iHeaderPivotCell.getTupleElement();

                    if (lRsAxisTupleElement != null)
                    {
                        IQvCharacteristic lQvCharacteristic = lRsAxisTupleElement.getCharacteristic();

                        if (lQvCharacteristic != null)
                        {
                            key = lQvCharacteristic.getName();
                        }
                    }
                }
            }
            return key;
        }

        private string GetKeyForDataCell(IDataPivotCell iDataPivotCell, int iCol)
        {
            string key = null;

            if (iDataPivotCell != null)
            {
                IRsAxisTupleElement lRsAxisTupleElement = iDataPivotCell.getTupleElement();

                if (lRsAxisTupleElement != null)
                {
                    IQvCharacteristicMember lCharacteristicMember = lRsAxisTupleElement.getCharacteristicMember();

                    if (lCharacteristicMember != null)
                    {
                        string lCharacteristicMemberUniqueName = lCharacteristicMember.getName();

                        if (lCharacteristicMemberUniqueName != null)
                        {
                            key = lCharacteristicMemberUniqueName;
                        }

                        if ((key != null) && (mOrigin != null))
                        {
                            #region Find all HeaderPivotCell

                            try
                            {
                                // The data cell key is the measure member name followed by every
                                // characteristic and member name found in the origin's header rows
                                // for that column. This keeps it unique across columns.
                                for (int lRow = 0; lRow < mOrigin.getFixedRowsCount(); lRow++)
                                {
                                    //search for HeaderPivotCell
                                    HeaderPivotCell lHeaderPivotCell = mOrigin.getCell(iCol, lRow) as HeaderPivotCell;

                                    if (lHeaderPivotCell != null)
                                    {
                                        //search for characteristic name
                                        IQvCharacteristic lCharacteristic = lHeaderPivotCell.getCharacteristic();
                                        if (lCharacteristic != null)
                                        {
                                            string lCharacteristicName = lCharacteristic.getName();

                                            if (lCharacteristicName != null)
                                            {
                                                if (!String.IsNullOrEmpty(lCharacteristicName))
                                                {
                                                    key = key + "_" + lCharacteristicName; //$NON-NLS-1$
                                                }
                                            }
                                            
                                        }

                                        IQvCharacteristicMember lMember = lHeaderPivotCell.getCharacteristicMember();

                                        if (lMember != null)
                                        {
                                            
                                            string lCharacteristicMemberName = lMember.getName();

                                            if (!String.IsNullOrEmpty(lCharacteristicMemberName))
                                            {
                                                key = key + "_" + lCharacteristicMemberName; //$NON-NLS-1$
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // A failed lookup is only logged, and the key built so far is
                                // still returned.
                                CoLogger.Write("Exception when retrieving cell (" + iCol + ", 0) from mOrigin, ", e);
                            }
                            #endregion
                        }
                    }
                }
            }
            return key;
        }

        private bool RestoreNewLineValues()
        {
            //Restore header and data cell values
            IVirtualMatrix lNewLinesBackup;
            // After MarkAllNewLinesAsNotTransferedToBics, or when no transfer has run, all lines
            // are restored from the full backup. After a transfer only the invalid lines come
            // back, and transferred lines return as empty rows.
            if (mUseNewLinesFullBackup || (mInvalidNewLinesBackup == null))
            {
                //If there is no invalid new line backup or new lines have been inserted again, choose mNewLinesFullBackup which holds all new lines, 
                //no matter if they are valid or invalid
                lNewLinesBackup = mNewLinesFullBackup;
            }
            else
            {
                //Take mInvalidNewLinesBackup which keeps the rest of a partially new lines
                lNewLinesBackup = mInvalidNewLinesBackup;
                // The invalid-lines backup is used once. The next redraw falls back to the full
                // backup.
                mInvalidNewLinesBackup = null;
            }

            if (lNewLinesBackup != null)
            {
                // The backup and the new layout can have different row counts. Only rows that
                // exist in both are restored, and extra rows stay empty.
                int lSmallerNumberOfRows = Math.Min(lNewLinesBackup.getRowCount(), mNewLines.getRowCount());

                for (int lRow = 0; lRow < lSmallerNumberOfRows; lRow++)
                {
                    for (int lGridCol = 0; lGridCol < mNewLines.getColumnCount(); lGridCol++)
                    {
                        IPivotCell lOriginPivotCell = mNewLines.getCell(lGridCol, lRow) as IPivotCell;

                        #region Search for header cells containing characteristic members

                        if (lOriginPivotCell is IHeaderPivotCell)
                        {
                            string lKeyForCell = GetKeyForPivotCell(lOriginPivotCell, lGridCol);
                            int lCol;

                            // Backup cells are found by content key, not by column index. This
                            // lets a value follow its characteristic when columns are reordered or
                            // inserted.
                            if ((lKeyForCell != null) && mCharacteristic2ColumnMap.TryGetValue(lKeyForCell, out lCol))
                            {
                                IPivotCell lBackupPivotCell = lNewLinesBackup.getCell(lCol, lRow) as IPivotCell;

                                if (lBackupPivotCell != null)
                                {
                                    lOriginPivotCell.setText(lBackupPivotCell.getText());

                                    // This check always passes inside this branch. The real guard
                                    // is the backup cell cast on the next lines.
                                    if (lOriginPivotCell is IHeaderPivotCell)
                                    {
                                        IHeaderPivotCell lNewHeaderPivotCell = lOriginPivotCell as IHeaderPivotCell;
                                        IHeaderPivotCell lBackupHeaderPivotCell = lBackupPivotCell as IHeaderPivotCell;

                                        if ((lNewHeaderPivotCell != null) && (lBackupHeaderPivotCell != null))
                                        {
                                            //copy invalid attribute of cell
                                            lNewHeaderPivotCell.setHasInvalidValue(lBackupPivotCell.hasInvalidValue());

                                            //copy characteristic member
                                            IQvCharacteristicMember lBackupCharacteristicMember = lBackupHeaderPivotCell.getCharacteristicMember();
                                            if (lBackupCharacteristicMember != null)
                                            {
                                                string lBackupCharacteristicMemberName = lBackupCharacteristicMember.getName();
                                                // The member is looked up again by name on the new
                                                // cell's characteristic, so the cell holds a member
                                                // of the current result set and not a stale object
                                                // from the backup.
                                                IQvCharacteristicMember lCharacteristicMemberOfNewCell = (IQvCharacteristicMember)lNewHeaderPivotCell.getTupleElement().getCharacteristic().getMember(lBackupCharacteristicMemberName);

                                                lNewHeaderPivotCell.setCharacteristicMember(lCharacteristicMemberOfNewCell);

                                                //copy presentation
                                                IRestrictedModifiableList lResultSetPresentations = lNewHeaderPivotCell.getTupleElement().getCharacteristic().getResultSetPresentations();
                                                int titlePresentationIndex = lNewHeaderPivotCell.getTitleState().getPresentationIndex();
                                                // Assumes the title state's presentation index is
                                                // valid for the characteristic's result set
                                                // presentations.
                                                Presentation lPresentation = (Presentation)lResultSetPresentations.get(titlePresentationIndex);

                                                lNewHeaderPivotCell.setPresentation(lPresentation);

                                                SetNewLineHeaderCellCharacteristicMemberText(lNewHeaderPivotCell, lCharacteristicMemberOfNewCell, lPresentation);

                                                //copy planning attribute
                                                if (lBackupHeaderPivotCell.getAttribute() != null)
                                                {
                                                    IQvAttribute lBackupAttribute = lBackupHeaderPivotCell.getAttribute();
                                                    lNewHeaderPivotCell.setAttribute(lBackupAttribute);

                                                    //for header cells: search for "other" cells, which contain attributes
                                                    string lAttributeName = lBackupHeaderPivotCell.getAttribute().getName();
                                                    if ((!String.IsNullOrEmpty(lAttributeName)) && (lBackupCharacteristicMember.getCharacteristic() != null))
                                                    {
                                                        //get attribute
                                                        IAttribute lPlanningAttribute = lBackupCharacteristicMember.getCharacteristic().getAttribute(lAttributeName);

                                                        if (lPlanningAttribute != null)
                                                        {
                                                            IAttributeMember lAttributeMember = lBackupCharacteristicMember.getAttributeMember(lPlanningAttribute);
                                                            if (lAttributeMember != null)
                                                            {
                                                                //set member of backup attribute
                                                                lNewHeaderPivotCell.setAttributeMember(lAttributeMember);

                                                                //copy text of back attribute
                                                                string lNewCellText = lAttributeMember.getDisplayString();
                                                                lNewHeaderPivotCell.setText(lNewCellText);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                 }
                            }
                        }
                        #endregion

                        #region search for header cells containing attributes
                        if (lOriginPivotCell is IDataPivotCell)
                        {
                            string lKeyForCell = GetKeyForPivotCell(lOriginPivotCell, lGridCol);
                            int lCol;

                            if ((lKeyForCell != null) && (mCharacteristic2ColumnMap.TryGetValue(lKeyForCell, out lCol)))
                            {
                                IPivotCell lBackupPivotCell = lNewLinesBackup.getCell(lCol, lRow) as IPivotCell;

                                if (lBackupPivotCell != null)
                                {
                                    lOriginPivotCell.setText(lBackupPivotCell.getText());
                                    lOriginPivotCell.setIsDataInputVisible(lBackupPivotCell.isDataInputVisible());
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            RebuildCharacteristicToColumnMap();

            return true;
            
        }
        #endregion

        private bool SetNewLineHeaderCellCharacteristicMember(IHeaderPivotCell iHeaderPivotCell, IQvCharacteristicMember iCharacteristicMember)
        {
            if (iHeaderPivotCell != null)
            {
                iHeaderPivotCell.setCharacteristicMember(iCharacteristicMember);

                if (iCharacteristicMember != null)
                {
                    Presentation lPresentation = null;

                    if (iHeaderPivotCell.getPresentation() != null)
                    {
                        lPresentation = iHeaderPivotCell.getPresentation();
                    }
                    else
                    {
                        lPresentation = iHeaderPivotCell.getTitleState().getPresentationResolved();
                    }

                    SetNewLineHeaderCellCharacteristicMemberText(iHeaderPivotCell, iCharacteristicMember, lPresentation);
                } 
                return true;
            }
            return false;
        }

        private static void SetNewLineHeaderCellCharacteristicMemberText(IHeaderPivotCell iHeaderPivotCell, IQvCharacteristicMember iCharacteristicMember, Presentation iPresentation)
        {
            //set cell text
            string lText = iCharacteristicMember.getValue(iPresentation, PresentationType.RESULT_SET);
            iHeaderPivotCell.setText(lText);
        }

        private bool SetNewLineHeaderCellAttributeMember(IHeaderPivotCell iHeaderPivotCell, IQvAttributeMember iAttributeMember)
        {
            if (iHeaderPivotCell != null)
            {
                iHeaderPivotCell.setAttributeMember(iAttributeMember);

                if (iAttributeMember != null)
                {
                    IQvAttribute lAttribute = iAttributeMember.getAttribute() as IQvAttribute;

                    if (lAttribute != null)
                    {
                        iHeaderPivotCell.setAttribute(lAttribute);
                    }

                    Presentation lPresentation = null;

                    if (iHeaderPivotCell.getPresentation() != null)
                    {
                        lPresentation = iHeaderPivotCell.getPresentation();
                    }
                    else
                    {
                        lPresentation = iHeaderPivotCell.getTitleState().getPresentationResolved();
                    }
                    string text = iAttributeMember.getValue(lPresentation);
                    iHeaderPivotCell.setText(text);

                }
                else
                {
                    iHeaderPivotCell.setAttribute((IQvAttribute)null);
                }
                return true;
            }
            return false;
        }

        private enum FilledCellsInNewLine
        {
            None,
            All,
            Some,
            Invalid,
            Unknown
        }

        /// <summary>Checks if data cells of a new line are filled plausibly.</summary>
        private FilledCellsInNewLine CheckFilledDataCellsInNewLine(int iRow, bool[] iVirtualColumnInformation)
        {
            if (mNewLines == null || mMatrix == null)
            {
                return FilledCellsInNewLine.Unknown;
            }

            int lDataStartCol = mMatrix.getFixedColumnsCount();
            int lDataEndCol = mMatrix.getColumnCount();
            int lNoOfDataColumns = lDataEndCol - lDataStartCol;
            int lFilledCells = 0; //number of filled cells in the new line
            int lVirtualColCount = 0;

            // Virtual columns are counted so they do not count against "All". Cells that are
            // hidden or not input-enabled are skipped but still counted as expected, so such a
            // line can never reach All.
            for (int lCol = lDataStartCol; lCol < lDataEndCol; lCol++)
            {
                try
                {
                    if ((lCol < iVirtualColumnInformation.Length) && iVirtualColumnInformation[lCol])
                    {
                        lVirtualColCount++;
                        continue;
                    }

                    IDataPivotCell lDataCellOfNewLine = mNewLines.getCell(lCol, iRow) as IDataPivotCell;

                    IDataPivotCell lDataCellOfMatrix = mMatrix.getCell(lCol, iRow + mMatrix.getRowCount() - mNoOfNewLines) as IDataPivotCell;

                    if (lDataCellOfNewLine == null)
                    {
                        continue;
                    }

                    //check wether or not new cell is input enabled for user
                    if (!lDataCellOfNewLine.isDataInputVisible())
                    {
                        continue;
                    }

                    if (lDataCellOfMatrix != null)
                    {
                        string lNewInputString = lDataCellOfNewLine.getText();

                        if ((lNewInputString != null) && (lNewInputString.Length > 0))
                        {
                            // One value that fails to parse makes the whole line Invalid, whatever
                            // the other cells hold.
                            if (IsValidInputStringForDataCell(lDataCellOfMatrix, lNewInputString))
                            {
                                lFilledCells++;
                            }
                            else
                            {
                                //new line is not valid, as it contains invalid values
                                return FilledCellsInNewLine.Invalid;
                            }
                        }
                    }
                    else
                    {
                        //unknown
                        return FilledCellsInNewLine.Unknown;
                    }
                }
                catch (Exception)
                {
                    return FilledCellsInNewLine.Unknown;
                }
            }

            if (lFilledCells == 0)
            {
                return FilledCellsInNewLine.None;
            }
            else if (lFilledCells != (lNoOfDataColumns - lVirtualColCount))
            {
                return FilledCellsInNewLine.Some;
            }
            else
            {
                return FilledCellsInNewLine.All;
            }
        }

        /// <summary>Checks if characteristic cells of a new line are filled plausibly.</summary>
        private FilledCellsInNewLine CheckFilledCharacteristicsCellsInNewLine(int iRow, bool[] iVirtualColumnInformation)
        {
            if (mNewLines == null || mMatrix == null)
            {
                return FilledCellsInNewLine.Unknown;
            }

            int lFilledCells = 0; //number of filled cells in the new line
            int lCharStartCol = 0;
            int lCharEndCol = mMatrix.getFixedColumnsCount();
            int lNoOfCharColumns = lCharEndCol - lCharStartCol;
            int lVirtualColCount = 0;

            for (int lCol = lCharStartCol; lCol < lCharEndCol; lCol++)
            {
                if ((lCol < iVirtualColumnInformation.Length) && iVirtualColumnInformation[lCol])
                {
                    lVirtualColCount++;
                    continue;
                }

                IHeaderPivotCell lHeaderCell = mNewLines.getCell(lCol, iRow) as IHeaderPivotCell;

                if (lHeaderCell != null)
                {
                    if ((lHeaderCell.getAttribute() != null) || (lHeaderCell.getCharacteristicMember() != null))
                    {
                        lFilledCells++;
                    }
                    else if (lHeaderCell.getTupleElement().getCharacteristic().supportsCreatingMembers() && (!String.IsNullOrEmpty(lHeaderCell.getText())))
                    {
                        //additional plannable dimension must not have any further value
                        lFilledCells++;
                    }
                }
            }

            if (lFilledCells == 0)
            {
                return FilledCellsInNewLine.None;
            }
            else if (lFilledCells != (lNoOfCharColumns - lVirtualColCount))
            {
                return FilledCellsInNewLine.Some;
            }
            else
            {
                return FilledCellsInNewLine.All;
            }
        }

        /// <summary>Checks, if the new line contains any use input and is plausible and good, hence it can be transfered to BICS</summary>
        /// <param name="lLine">the new line</param>
        /// <param name="lAllowEmptyLines">true if new lines should be checked for empty data values</param>
        /// <param name="iShowMessages">true if message ui should be shown for messages during check, false otherwise</param>
        /// <param name="iVirtualColumnInformation">yparameter for efficiency</param>
        /// <returns>true if new line is valid regarding all checks, false otherwise</returns>
        private bool IsValidLine(int lLine, bool lAllowEmptyLines, bool iShowMessages, bool[] iVirtualColumnInformation)
        {
            bool retVal = false;

            FilledCellsInNewLine lCheckCharCells =
                CheckFilledCharacteristicsCellsInNewLine(lLine, iVirtualColumnInformation);

            //check for filled in data cells of new line
            FilledCellsInNewLine lCheckDataCells =
                CheckFilledDataCellsInNewLine(lLine, iVirtualColumnInformation);

            // Lines with nothing entered are accepted only when empty lines are allowed, so an
            // empty line does not block a transfer.
            if (lAllowEmptyLines && (lCheckCharCells == FilledCellsInNewLine.None) &&
                (lCheckDataCells == FilledCellsInNewLine.None))
            {
                return true;
            }

            //show messages for further user information
            if ((lCheckDataCells == FilledCellsInNewLine.Invalid) & iShowMessages)
            {
                var lErrorLine = CoLanguageOptions.GetLocalizedText(
                    "msg.xl.NL.InvalidDataCell",
                    "New line no {0} incomplete: at least one invalid data cell is contained",
                    new object[] { (lLine + 1).ToString() });

                //Logging
                CoLogger.Write(lErrorLine);

                //Message Manager
                Exception lMessageException = new Exception(lErrorLine);
                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageException);
                CrSession.Instance.Messenger.Add(lMessageConfig);
                CrSession.Instance.MessageUi.Show();
            }
            
            if (((lCheckCharCells == FilledCellsInNewLine.Some) || ((lCheckCharCells != FilledCellsInNewLine.All) && (lCheckDataCells != FilledCellsInNewLine.None))) & iShowMessages)
            {
                var lErrorLine = CoLanguageOptions.GetLocalizedText(
                    "msg.xl.NL.CharIncomplete",
                    "New line no {0} incomplete : not all characteristics are filled correctly",
                    new object[] { (lLine + 1).ToString() });

                //Logging
                CoLogger.Write(lErrorLine);

                //Message Manager
                Exception lMessageException = new Exception(lErrorLine);
                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageException);
                CrSession.Instance.Messenger.Add(lMessageConfig);
                CrSession.Instance.MessageUi.Show();
            }
            if (((lCheckDataCells == FilledCellsInNewLine.None) && (lCheckCharCells != FilledCellsInNewLine.None)) & iShowMessages)
            {
                var lErrorLine = CoLanguageOptions.GetLocalizedText(
                    "msg.xl.NL.NoDataCellFilled",
                    "New line no {0} incomplete : no data cell is filled",
                    new object[] { (lLine + 1).ToString() });

                //Logging
                CoLogger.Write(lErrorLine);

                //Message Manager
                Exception lMessageException = new Exception(lErrorLine);
                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageException);
                CrSession.Instance.Messenger.Add(lMessageConfig);
                CrSession.Instance.MessageUi.Show();
            }

            // A line is valid only when every characteristic is set and at least one data cell
            // holds a valid value.
            if ((lCheckDataCells == FilledCellsInNewLine.Some) || (lCheckDataCells == FilledCellsInNewLine.All))
            {
                if (lCheckCharCells == FilledCellsInNewLine.All)
                {
                    //Mark this line as valid
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>Retrieves the information about virtual / physical columns.</summary>
        /// <returns>null in case of an error, otherwise the virtual / physical columns information.</returns>
        private bool[] GetVirtualColumnInformation()
        {
            if (mMatrix == null)
            {
                return null;
            }

            if (mGrid == null)
            {
                return null;
            }

            int lNumberOfColumnsInMatrix = mMatrix.getColumnCount();
            // Entries default to false, so columns with no semantic line, or any column when no
            // table design operations exist, count as physical.
            bool[] lVirtualColumns = new bool[lNumberOfColumnsInMatrix];

            ITableDesignManager lTableDesignManager = mGrid.GetTableDesignManager();
            if (lTableDesignManager == null)
            {
                return null;
            }

            if (lTableDesignManager.getOperations().isEmpty())
            {
                //Not any table design operation assigned, nothing to do
                return lVirtualColumns;
            }

            ITableDesignAddressManager lTableDesignAddressManager = lTableDesignManager.getAddressManager();
            if (lTableDesignAddressManager == null)
            {
                return null;
            }

            for (int lIndex = 0; lIndex < lNumberOfColumnsInMatrix; lIndex++)
            {
                ITableDesignSemanticLineModifiable lLine =
                    lTableDesignAddressManager.getLine(TdAxis.COLUMNS, lIndex);
                if (lLine != null)
                {
                    lVirtualColumns[lIndex] = lLine.isVirtual();
                }
            }

            return lVirtualColumns;
        }

        /// <summary>Transfers all valid new lines to the matrix which are considered
        /// as good/complete and can be transfered to the MatrixItem. This can be used
        /// be pressing the simulate button.</summary>
        /// <param name="iOriginMatrix"></param>
        /// <returns>Returns a new IVirtualMatrix which is a copy of the parameter passed, containing the new transfered lines</returns>
        private IVirtualMatrix TransferNewLinesToMatrix(IVirtualMatrix iOriginMatrix)
        {
            IVirtualMatrix lNewLinesMatrix = iOriginMatrix;
            if (lNewLinesMatrix == null)
            {
                return lNewLinesMatrix;
            }

            #region Create matrix having the same size of the original matrix

            IVirtualMatrixBlockMerge lPartialMatrix =
                (IVirtualMatrixBlockMerge)IVirtualMatrixBlockMerge.__Fields.FACTORY.instantiateObject(
                    CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
            lPartialMatrix.setup(null, mNewLines.getCellFactory());

            // The invalid-lines backup is rebuilt on every transfer. It keeps one row per new
            // line, in the same order, so row indexes still line up with mNewLines when it is
            // restored.
            mInvalidNewLinesBackup =
                (IVirtualMatrixInsert)IVirtualMatrixInsert.FACTORY_INSERT_ROWS.instantiateObject(
                    CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
            mInvalidNewLinesBackup.setup(lPartialMatrix, mNewLines.getCellFactory());
            mInvalidNewLinesBackup.initMatrix();

            #endregion

            if ((mNewLines != null) && (mNewLines.getRowCount() > 0))
            {
                bool lOneRowInvalid = false;    //for restoring invalid new lines

                // New lines are the last rows of the target matrix. Example: 25 rows with 5 new
                // lines gives a first new line row of 20.
                int lFirstNewLineRow = lNewLinesMatrix.getRowCount() - mNewLines.getRowCount();

                //get virtual column information
                bool[] lVirtualColumns = GetVirtualColumnInformation();

                //Write data to target matrix (original matrix + new lines)
                for (int lNewLine = 0; lNewLine < mNewLines.getRowCount(); lNewLine++)
                {
                    //check wether or not the current line for transfer is valid or not
                    if (IsValidLine(lNewLine, true, true, lVirtualColumns))
                    {
                        for (int lGridCol = 0; lGridCol < mNewLines.getColumnCount(); lGridCol++)
                        {
                            IPivotCell lNewLinesPivotCell = mNewLines.getCell(lGridCol, lNewLine) as IPivotCell;

                            if (lNewLinesPivotCell == null)
                            {
                                continue;
                            }
                            IHeaderPivotCell lNewPivotCell = lNewLinesMatrix.getCell(
                                lGridCol,
                                lFirstNewLineRow + lNewLine) as IHeaderPivotCell;

                            //Write data to HeaderPivotCells
                            if (lNewPivotCell != null)
                            {
                                IHeaderPivotCell lNewLinesHeaderPivotCell = lNewLinesPivotCell as IHeaderPivotCell;

                                if (lNewLinesHeaderPivotCell != null)
                                {
                                    IRsAxisTupleElement lTupleElement = lNewPivotCell.getTupleElement();
                                    IQvCharacteristicMember lNewCharacteristicMember = lNewLinesHeaderPivotCell.getCharacteristicMember();

                                    if (lNewCharacteristicMember != null)
                                    {
                                        //set the member as well as the text
                                        SetNewLineHeaderCellCharacteristicMember(
                                            lNewPivotCell,
                                            lNewCharacteristicMember);
                                        //also set the ResultSetHeaderCell member, otherwise the drill for this new cell will allow
                                        //and then applying is possible
                                        if (lTupleElement != null)
                                        {
                                            // The result set tuple element also gets the member.
                                            // Without it the new row would allow drilling as if it
                                            // were unassigned.
                                            lTupleElement.setCharacteristicMember(lNewCharacteristicMember);
                                        }
                                    }
                                    else
                                    {
                                        //new plannable characteristic
                                        if ((lTupleElement != null) &&
                                            (lTupleElement.getCharacteristic().supportsCreatingMembers()))
                                        {
                                            //create plannable characteristic member by setting input string (and hence optimize performance)
                                            string lText = lNewLinesHeaderPivotCell.getText();
                                            if (!String.IsNullOrEmpty(lText))
                                            {
                                                // For characteristics that can create members, the
                                                // typed text becomes the input string, so a new
                                                // member is created from free text.
                                                lNewPivotCell.getTupleElement().setInputString(lText);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //Write data to DataPivotCells
                                if (lNewLinesPivotCell.isDataInputVisible())
                                {
                                    IDataPivotCell lNewDataPivotCell = lNewLinesMatrix.getCell(lGridCol, lFirstNewLineRow + lNewLine) as IDataPivotCell;

                                    if ((lNewDataPivotCell != null) && (lNewDataPivotCell.isDataInputVisible()))
                                    {
                                        IRsDataCell lRsDataCell = (IRsDataCell)lNewDataPivotCell.getResultsetDataCell();

                                        if (lRsDataCell != null)
                                        {
                                            if (lRsDataCell.isDataEntryEnabled())
                                            {
                                                string lValue = lNewLinesPivotCell.getText();
                                                if (IsValidInputStringForDataCell(lNewDataPivotCell, lValue))
                                                {
                                                    if (lRsDataCell.getValueType() == ValueType.DOUBLE)
                                                    {
                                                        double lNumber = 0.0;
                                                        // Text that passed validation but fails to parse
                                                        // here is skipped without a message. Both parse
                                                        // calls use the current culture.
                                                        if (Double.TryParse(lValue, out lNumber))
                                                        {
                                                            lRsDataCell.setValue(lNumber);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lRsDataCell.setInputString(lValue);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        #region Store input enable states of cells

                        //transferred line: keep an empty line in the backup
                        IPivotCell[] lEmptyCells = new IPivotCell[mNewLines.getColumnCount()];
                        // A transferred line leaves an empty row, so the row positions of the
                        // invalid lines that follow stay the same.
                        mInvalidNewLinesBackup.add(lEmptyCells);

                        for (int lCol = 0; lCol < mNewLines.getColumnCount(); lCol++)
                        {
                            IPivotCell lPivotCellOfNewLines = mNewLines.getCell(lCol, lNewLine) as IPivotCell;

                            if (lPivotCellOfNewLines != null)
                            {
                                bool lLockingState = lPivotCellOfNewLines.isDataInputVisible();

                                IPivotCell lPivotCellForInvalidLinesBackup = mInvalidNewLinesBackup.getCell(lCol, lNewLine) as IPivotCell;

                                if (lPivotCellForInvalidLinesBackup != null)
                                {
                                    lPivotCellForInvalidLinesBackup.setIsDataInputVisible(lLockingState);
                                }
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        //Line invalid, thus keep the cells of mNewLines for restoring them later

                        #region Keep cells of invalid new line

                        IPivotCell[] lOriginDataCells =
                            new IPivotCell[mNewLines.getColumnCount()];

                        for (int lCol = 0; lCol < mNewLines.getColumnCount(); lCol++)
                        {
                            IPivotCell lPivotCellForInvalidLinesBackup = mNewLines.getCell(lCol, lNewLine) as IPivotCell;
                            lOriginDataCells[lCol] = lPivotCellForInvalidLinesBackup;
                        }

                        mInvalidNewLinesBackup.add(lOriginDataCells);

                        #endregion

                        lOneRowInvalid = true;   //Indicate that at least one new line has been invalid
                    }
                }

                //Hard coded switch needed: Invalid lines have to be restored finally, thus mInvalidNewLinesBackup is relevant
                mUseNewLinesFullBackup = false;

                if (lOneRowInvalid)
                {
                    string lErrorTranferring = CoLanguageOptions.GetLocalizedText(
                        "msg.xl.NL.NoTransfer",
                        "Incomplete lines were not transfered to planning buffer", new object[] { });

                    //Logging
                    CoLogger.Write(lErrorTranferring);

                    //Message Manager
                    Exception lMessageException = new Exception(lErrorTranferring);
                    CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageException);
                    CrSession.Instance.Messenger.Add(lMessageConfig);
                    CrSession.Instance.MessageUi.Show();
                }
                return lNewLinesMatrix;
            }
            else
            {
                // Returning null tells insertLines to keep the matrix that CreateNewLines built.
                return null;
            }
        }

        /// <summary>Gets the measure name of a given data cell</summary>
        /// <param name="iDataPivotCell">		The data cell for which the measure name should be returnd.</param>
        /// <returns>"" in case of an error, else the measure name.</returns>
        private string GetDataCellMeasureName(IDataPivotCell iDataPivotCell)
        {
            string lMeasureName = "";

            if (iDataPivotCell != null)
            {
                IRsDataCell lRsDataCell = (IRsDataCell)iDataPivotCell.getResultsetDataCell();
                if (lRsDataCell != null)
                {
                    IQvDataCell lQvDataCell = lRsDataCell.getDataCell();

                    if (lQvDataCell != null)
                    {
                        IQvStructureMember lQvStructureMember = lQvDataCell.getStructureMember(0);

                        if (lQvStructureMember != null)
                        {
                            lMeasureName = lQvStructureMember.getText();
                        }
                    }
                }
            }

            return lMeasureName;
        }

        /// <summary>Gets the measure name of a given data cell</summary>
        /// <param name="iCol">The given columns</param>
        /// <param name="iRow">The given row</param>
        /// <returns>"" in case of an error, else the measure name.</returns>
        private string GetDataCellMeasureName(int iCol, int iRow)
        {
            string lMeasureName = "";

            if ((null != mMatrix) && (null != mNewLines))
            {
                int lNoOfRows = mMatrix.getRowCount() ;
                int lNoOfNewLineRows = mNewLines.getRowCount();

                IDataPivotCell lPivotCellOfMatrix = mMatrix.getCell(iCol, iRow) as IDataPivotCell;

                if (lPivotCellOfMatrix != null)
                {
                    lMeasureName = GetDataCellMeasureName(lPivotCellOfMatrix);
                } 
            }

            return lMeasureName;
        }

        /// <summary>Verifies wether or not a new input value matches data cell requirements</summary>
        /// <param name="iDataPivotCell">		The data cell for which the new input string should be checked.</param>
        /// <param name="iNewInputString">	New input string for data cell.</param>
        /// <returns>Returns <c>true</c> if input is valid and thus can be used, false otherwise.</returns>
        private bool IsValidInputStringForDataCell(IDataPivotCell iDataPivotCell, string iNewInputString)
        {
            bool retVal = false;

            if (iDataPivotCell != null)
            {
                IRsDataCell lRsDataCell = (IRsDataCell)iDataPivotCell.getResultsetDataCell();
                if (lRsDataCell != null)
                {
                    //only check for data cells which are input enabled
                    if (lRsDataCell.isDataEntryEnabled())
                    {
                        if (lRsDataCell.getValueType() == ValueType.DOUBLE)
                        {
                            // An empty text is allowed for numeric cells, so clearing a value does
                            // not fail the check.
                            if (String.IsNullOrEmpty(iNewInputString))
                            {
                                retVal = true;
                            }
                            else
                            {
                                double lValue;
                                if (double.TryParse(iNewInputString, out lValue))
                                {
                                    retVal = true;
                                }
                            }
                        }
                        else
                        {
                            retVal = lRsDataCell.validateInputString(iNewInputString);
                        }
                    }
                    else
                    {
                        // Cells that are not entry-enabled accept any text because their value is
                        // never written.
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>Verifies wether or not a new input value matches data cell requirements</summary>
        /// <param name="iCol">			The given columns</param>
        /// <param name="iRow">		    The given row</param>
        /// <param name="iNewInputString">	New input string for data cell.</param>
        /// <returns>Returns <c>true</c> if input is valid and thus can be used, false otherwise.</returns>
        private bool IsValidInputStringForDataCell(int iCol, int iRow, string iNewInputString)
        {
            bool retVal = false;

            if ((null != mMatrix) && (null != mNewLines))
            {
                int lNoOfRows = mMatrix.getRowCount();
                int lNoOfNewLineRows = mNewLines.getRowCount();

                // Unlike the validation loop, iRow is used directly as a matrix row. The caller
                // passes a grid row.
                IDataPivotCell lPivotCellOfMatrix = mMatrix.getCell(iCol, iRow) as IDataPivotCell;

                if (lPivotCellOfMatrix != null)
                {
                    retVal = IsValidInputStringForDataCell(lPivotCellOfMatrix, iNewInputString);
                }
            }

            return retVal;
        }

        private List<NewLineContainer> prepareNewTuplesAndCells(IRsAxis axis, ISection_II_III axisRenderer, ISection_IV genesisSectionIV, bool bAddNewDataEntryTuplesToAxis)
        {
            List<NewLineContainer> result = new List<NewLineContainer>();

            // Each new line gets a data entry tuple and a header row from the row renderer. A line
            // whose header line is null is left out, so the list can be shorter than
            // mNoOfNewLines.
            for (int newLine = 0; newLine < mNoOfNewLines; newLine++)
            {
                NewLineContainer container = new NewLineContainer();

                container.newTuple = axis.createDataEntryTuple();

                if (bAddNewDataEntryTuplesToAxis)
                {
                    axis.addDataEntryTuple(container.newTuple);
                }

                IHeaderLine headerLine = axisRenderer.createNewLine(container.newTuple, newLine);

                if (headerLine != null)
                {
                    container.headerLine = headerLine.getCells();
                    container.dataLine = genesisSectionIV.createNewDataRow(container.newTuple, newLine);

                    // in first step add axis information to DPCs
                    for (int j = 0; j < container.dataLine.Length; j++)
                    {
                        IDataPivotCell data = container.dataLine[j] as IDataPivotCell;
                        if (data != null && axis != null)
                        {
                            IRsAxis otherAxis = axis.getOtherRsAxis();
                            if (otherAxis != null)
                            {
                                // Data cell j gets the first element of column tuple j, which
                                // links it to its column for key building.
                                IRsAxisTuple foodTuple = otherAxis.getTuple(j);
                                if(foodTuple != null && foodTuple.size() > 0 )
                                {
                                    IRsAxisTupleElement lTupleElement = foodTuple.getElement(0);
                                    if (lTupleElement != null)
                                    {
                                        data.setTupleElement(lTupleElement);
                                    }
                                }
                            }
                        }
                    }

                    container.createFullLine();

                    result.Add(container);
                }
            }

            return result;
        }

        private IVirtualMatrix CreateNewLines(
            IVirtualMatrix iOrigin,
            ISection_II_III iRowRenderer,
            ISection_II_III iColumnRenderer,
            ISection_IV iGenesisSectionIV)
        {
            IVirtualMatrix lNewMatrix = iOrigin;

            if (mTableDesignManager == null)
            {
                return lNewMatrix;
            }

            if (lNewMatrix == null)
            {
                return lNewMatrix;
            }

            if (mGrid == null || mGrid.ModelItem == null || mGrid.ModelItem.DataProvider == null || mGrid.ModelItem.DataProvider.CrQueryView == null || mGrid.ModelItem.DataProvider.CrQueryView.GetResultSet() == null)
            {
                return lNewMatrix;
            }

            if (iRowRenderer == null || iRowRenderer.getMomentum() == null)
            {
                return lNewMatrix;
            }

            List<NewLineContainer> linesForOriginMatrix = null;
            List<NewLineContainer> newLinesForBackupMatrix = null;

            #region empty result set before creating data entry tuple
            IRsAxis lRsAxisRows = ((IRsResultSetManagerSimple)mGrid.GetTableDesignManager().getQueryView()).getResultSet().getRowsAxis();

            if (!lRsAxisRows.isDataEntryEnabled())
            {
                return lNewMatrix;
            }

            // Any data entry tuples from an earlier render are cleared first. Otherwise every
            // redraw would add another mNoOfNewLines tuples to the row axis.
            lRsAxisRows.removeAllDataEntryTuples();
            #endregion

            // A null value for the new line title states means the layout cannot hold new lines,
            // and the grid turns them off.
            if (iRowRenderer.getMomentum().getTitleStatesNewLines(true) != null)
            {
                #region Add the new Tuples to the row axis of the result set
                linesForOriginMatrix = prepareNewTuplesAndCells(lRsAxisRows, iRowRenderer, iGenesisSectionIV, false);
                // Called twice on purpose. Only the second list adds its tuples to the row axis,
                // so only the backup matrix cells are bound to tuples that the result set knows.
                // The first list becomes mNewLines.
                newLinesForBackupMatrix = prepareNewTuplesAndCells(lRsAxisRows, iRowRenderer, iGenesisSectionIV, true);
                #endregion

                IVirtualMatrixBlockMerge lPartialMatrix =
                    (IVirtualMatrixBlockMerge)IVirtualMatrixBlockMerge.__Fields.FACTORY.instantiateObject(
                        CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
                lPartialMatrix.setup(null, lNewMatrix.getCellFactory());

                mNewLines =
                    (IVirtualMatrixInsert)IVirtualMatrixInsert.FACTORY_INSERT_ROWS.instantiateObject(
                        CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
                mNewLines.setup(lPartialMatrix, lNewMatrix.getCellFactory());
                mNewLines.initMatrix();

                // Lines are added only when both lists exist and the first is not empty. Indexes
                // in the second list are assumed to match the first.
                if (linesForOriginMatrix != null && newLinesForBackupMatrix != null && linesForOriginMatrix.Count > 0)
                {
                    IVirtualMatrixInsert lPartialMatrixForInvalidLinesBackup =
                        (IVirtualMatrixInsert)IVirtualMatrixInsert.FACTORY_INSERT_ROWS.instantiateObject(
                            CrSession.Instance.GetCreateGlobalBicsSessionAnchor());
                    lPartialMatrixForInvalidLinesBackup.setup(lNewMatrix, lNewMatrix.getCellFactory());
                    lPartialMatrixForInvalidLinesBackup.initMatrix();

                    for (int newLine = 0; newLine < linesForOriginMatrix.Count; newLine++)
                    {
                        NewLineContainer container = linesForOriginMatrix[newLine];
                        mNewLines.add(container.fullLine);
                        NewLineContainer backupContainer = newLinesForBackupMatrix[newLine];
                        lPartialMatrixForInvalidLinesBackup.add(backupContainer.fullLine);
                    }

                    // The returned matrix is the origin with the bound new lines appended.
                    // mNewLines keeps the unbound copies that the user edits.
                    lNewMatrix = lPartialMatrixForInvalidLinesBackup;
                }

                // mOrigin has to be set before RestoreNewLineValues, because GetKeyForDataCell
                // reads the origin's fixed header rows to build data cell keys.
                mOrigin = iOrigin;

                if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(mGrid))
                {
                    // Restoring also rebuilds the characteristic-to-column map from the new
                    // mNewLines, so the next redraw compares against the current layout.
                    RestoreNewLineValues();
                }
            }
            else
            {
                //new lines not supported, deactivate
                mGrid.DeactivateNewLines();
            }

            return lNewMatrix;
        }


        #endregion
    }
}
