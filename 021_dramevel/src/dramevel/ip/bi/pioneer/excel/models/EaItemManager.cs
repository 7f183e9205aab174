using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using static dramevel.ip.bi.pioneer.excel.models.EaItemEvents;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using BiExcelBase.utils;


namespace dramevel.ip.bi.pioneer.excel.models
{
    [Serializable]
    public class EaItemManager : CrItemManager, IEaItemManager
    {
        // maintain decentral mapping data which is an image of the model and needs to be maintained
        // on changes of the model (e.g. adding or deleting sheets or changing their order)
        [NonSerialized]
        private Dictionary<string, EaWorksheet> mSheetsById = new Dictionary<string, EaWorksheet>();
        [NonSerialized]
        private Dictionary<long, EaWorksheet> mSheetsByExcelInternalId = new Dictionary<long, EaWorksheet>();

        // initialize always as 1
        [NonSerialized]
        private int mNextShapeId = 1;

        public EaItemManager(ICrModel iParent) : base(iParent)
        {
        }

        /// <summary>
        /// Override of adding a new modeled item.
        /// Container must be "EaWorksheet"
        /// </summary>
        /// <param name="iItem">The item that should be added</param>
        /// <param name="iContainerKey">The container key.</param>
        public override void AddItem(CrModelItem iItem, object iContainerKey)
        {
            CheckCreateContainer(iContainerKey);
            base.AddItem(iItem, iContainerKey);
        }

        public override CrItemContainer CheckCreateContainer(object iContainerKey)
        {
            if (!ItemsByContainer.ContainsKey(iContainerKey))
            {
                EaWorksheet lSheet = new EaWorksheet((EaModelWbApplication)ModelApplication, (IWorksheet)iContainerKey);
                // An existing entry for the same sheet id is replaced instead of duplicated,
                // because Dictionary.Add would throw on the key.
                if (mSheetsById.ContainsKey(lSheet.PioneerSheetId))
                    mSheetsById.Remove(lSheet.PioneerSheetId);
                mSheetsById.Add(lSheet.PioneerSheetId, lSheet);
                long lInternalId = lSheet.InternalExcelSheetId;
                // Only positive internal ids are mapped. A sheet without a valid internal id can
                // be found by its sheet id only.
                if (lInternalId > 0)
                {
                    if (mSheetsByExcelInternalId.ContainsKey(lInternalId))
                        mSheetsByExcelInternalId.Remove(lInternalId);
                    mSheetsByExcelInternalId.Add(lInternalId, lSheet);
                }
                AddContainer(iContainerKey, lSheet);
            }
            return ItemsByContainer[iContainerKey];
        }

        /// <summary>
        /// Removes the item by the key, but only from this app model.
        /// </summary>
        /// <param name="iKey">The item key.</param>
        internal void RemoveItem(string iKey)
        {
            EaItemChart lChartItem = GetItem(iKey) as EaItemChart;
            if (lChartItem != null)
            {
                string lChartName = lChartItem.ChartObjectName;
            }
            RemoveItemInternal(iKey);
        }

        // always called forcibly also in case of a non empty item list - no matter of the interface ReleasableOrDependentEntities
        // - we can unplug the pioneer model, the latter will be deleted when the last pioneer model has been broken up
        internal void RemoveContainer(object iContainerKey)
        {
            RemoveContainerInternal(iContainerKey);
        }

        protected override void RemoveContainerInternal(object iContainerKey)
        {
            // The container is read before the base removal, because the sheet is needed
            // afterwards to clean up both lookup maps.
            EaWorksheet lSheet = (EaWorksheet)ItemsByContainer[iContainerKey];
            base.RemoveContainerInternal(iContainerKey);
            mSheetsById.Remove(lSheet.PioneerSheetId);
            // If the internal id was zero or negative it was never added, and Remove then just
            // does nothing.
            mSheetsByExcelInternalId.Remove(lSheet.InternalExcelSheetId);
        }

        public override IList GetSortedContainerKeys(bool iDoReSort)
        {
            if (iDoReSort || mSortedContainerKeys == null)
            {
                // The keys follow the tab order of the workbook. Only sheets that already have a
                // container are included.
                mSortedContainerKeys = new ArrayList();
                CrItemContainer lContainer = null;
                foreach (IWorksheet lSheet in ((EaModelWbApplication)ModelApplication).Workbook.Worksheets)
                {
                    ItemsByContainer.TryGetValue(lSheet, out lContainer);
                    if (lContainer != null)
                    {
                        mSortedContainerKeys.Add(lSheet);
                    }
                }
            }
            return mSortedContainerKeys;
        }

        /// <summary>
        /// Syncs the item location in the excel sheet and the wrapping pioneer model:
        /// if the item has been relocated, the old location is deleted from the appropriate list of the excel sheets model according to the old range (iOldRange) and
        /// the new location is registered at the wrapping excel sheet model based on the requested ranges (EaRangeRequested) of the item.
        /// </summary>
        /// <param name="iItem">The item, which should be synchronized in the excel sheet and Pioneer model.</param>
        /// <param name="iOldRange">The previous location (range) of the item in the excel worksheet.</param>
        public void SyncItemLocation(IEaItem iItem, EaRange iOldRange)
        {
            SyncItemLocationInternal(iItem, iOldRange);
            // The model-changed event is raised with null, so the base handler runs but the
            // range-specific sync in OnModelChangedEvent does not run a second time.
            OnModelChangedEvent(null);
        }

        /// <summary>
        /// Syncs the item location in the excel sheet and the wrapping pioneer model:
        /// if the item has been relocated, the old location is deleted from the appropriate list of the excel sheets model according to the old range (iOldRange) and
        /// the new location is registered at the wrapping excel sheet model based on the requested ranges (EaRangeRequested) of the item.
        /// </summary>
        /// <param name="iItem">The item, which should be synchronized in the excel sheet and Pioneer model.</param>
        /// <param name="iOldRange">The previous location (range) of the item in the excel worksheet.</param>
        private void SyncItemLocationInternal(IEaItem iItem, EaRange iOldRange)
        {
            // remove old 
            // 1. from sheet model's list
            // 2. from item manager's item dictionary
            int lOldIndex = -1;
            if (iOldRange != null)
            {
                // The old position is remembered, so an item that stays on or comes back to a
                // sheet keeps its place in that sheet's item order. Items are listed in that
                // order.
                lOldIndex = iOldRange.Worksheet.ItemList.IndexOf((CrModelItem)iItem);
                iOldRange.Worksheet.ItemList.Remove((CrModelItem)iItem);
                // Remove always succeeds for a missing key, so an item that was never registered
                // needs no special case.
                mItemKeyToContainerDic.Remove(iItem.Key.StringValue);
            }
            // set new
            // 1. to sheet model's list
            // 2. to item manager's item dictionary
            if (!iItem.EaRangeRequested.Worksheet.ItemList.Contains((CrModelItem)iItem))
            {
                // The old index is reused only if it is still within the target list. Otherwise
                // the item goes to the end of the list, so Insert never gets an index outside the
                // list.
                if (lOldIndex != -1 && lOldIndex < iItem.EaRangeRequested.Worksheet.ItemList.Count)
                    iItem.EaRangeRequested.Worksheet.ItemList.Insert(lOldIndex, (CrModelItem)iItem);
                else
                    iItem.EaRangeRequested.Worksheet.ItemList.Add((CrModelItem)iItem);
                // Dictionary.Add throws if the key is still there. This only happens after the
                // removal above, or for an item not yet registered here.
                mItemKeyToContainerDic.Add(iItem.Key.StringValue, iItem.EaRangeRequested.Worksheet);
            }
        }


        /// <summary>
        /// Syncs the item chart location in the excel sheet and the wrapping pioneer model.
        /// </summary>
        /// <param name="iItem">The chart item, which should be synchronized in the excel sheet and Pioneer model.</param>
        /// <param name="iOldSheet">The excel worksheet holding the item before.</param>
        private void SyncItemChartLocationInternal(EaItemChart iItem, EaWorksheet iOldSheet)
        {
            // remove old 
            // 1. from sheet model's list
            // 2. from item manager's item dictionary
            if (iOldSheet != null)
            {
                iOldSheet.ItemList.Remove(iItem);
                mItemKeyToContainerDic.Remove(iItem.Key.StringValue);
            }
            // set new to sheet model's list
            if (!iItem.Worksheet.ItemList.Contains(iItem))
            {
                iItem.Worksheet.ItemList.Add(iItem);
                mItemKeyToContainerDic.Add(iItem.Key.StringValue, iItem.Worksheet);
            }
        }

        #region Manage Item Relocation

        /// <summary>
        /// Check the target range, which a relocated item should be moved to whether it is empty. 
        /// If the target is empty, the move operation is allowed in this case.
        /// </summary>
        /// <param name="iItems">The item list,  for which is to be checked whether they can be relocated. The default is one item.</param>
        /// <param name="iTarget">The target range used for the relocation</param>
        /// <returns>whether the relocation is allowed</returns>
        public bool CheckMoveTarget(List<IEaItem> iItems, EaRange iTarget)
        {
            return true;
        }

        /// <summary>
        /// Moves the items to another location set as a range relatively based on the current start position of the item. 
        /// If a new worksheet is specified, the item is relocated to this worksheet.
        /// The range is interpreted employing offset movement, i.e. iTarget.P is taken as the the current start of the item.
        /// The current start of the item may differ from the Start of the item in Excel, because if they are move by drag&drop, the model sets the start of the range to the position of the mouse / ghost image.    
        /// </summary>
        /// <param name="iItems">The item list,  for which is to be checked whether they can be relocated. The default is one item.</param>
        /// <param name="iWorksheet">The worksheet, to which the item should be relocated. If the worksheet is not specified, the item stays on the same worksheet.</param>
        /// <param name="iOffsetCols">Offset in number of columns, to which the item should be relocated, based on the current location of the item. 
        /// Follow the convention that movements to the right or down is taken as positive.</param>
        /// <param name="iOffsetRows">Offset in number of rows, to which the item should be relocated, based on the current location of the item. 
        /// Follow the convention that movements to the right or down is taken as positive.</param>
        /// <param name="iCheckOnly">If it is true, the move of the item should not be performed. It only checks whether moving the item is allowed based on the target state in the worksheet.</param>
        /// <returns>whether the relocation is allowed</returns>
        public bool MoveItems(List<IEaItem> iItems, EaWorksheet iWorksheet, int iOffsetCols, int iOffsetRows, bool iCheckOnly = false)
        {
            EaItemGrid lGridItem = null;
            EaItemChart lChartItem = null;
            if (iCheckOnly)
                return true;

            foreach (IEaItem lItem in iItems)
            {
                // specify the item as a grid (or a container) and relocate it
                lGridItem = lItem as EaItemGrid;
                if (lGridItem != null)
                {
                    // move item to new sheet (if specified) by copying the range object, changing the sheet therein and moving
                    EaRange lNewRange = lItem.EaRangeRequested.Clone();
                    // move to new sheet first
                    if (iWorksheet != null && iWorksheet != lNewRange.Worksheet)
                        lNewRange.ForceWorkSheet(iWorksheet);
                    // only in the special case of no data and the grid is part of a container we need to correct the moving to the new containers start position
                    if (lGridItem.HasNoData && lGridItem.IsDependent)
                    {
                        lNewRange.P.Col = 0;
                        lNewRange.P.Row = 0;
                        // Collapse the range to the single cell 0/0 first, so the MoveTo below
                        // places a dependent grid with no data at exactly the given offsets
                        // instead of moving it relative to its previous start.
                        lNewRange.Q.Col = lNewRange.P.Col;
                        lNewRange.Q.Row = lNewRange.P.Row;
                        // Here the offsets act as an absolute start position. A dependent grid
                        // with no data lands at column iOffsetCols and row iOffsetRows of the
                        // target sheet.
                        lNewRange.MoveTo(iOffsetCols, iOffsetRows);
                    }
                    else
                    {
                        // now re-locate the range based on the relative offset move
                        lNewRange.MoveTo(lNewRange.P.Col + iOffsetCols, lNewRange.P.Row + iOffsetRows);
                    }
                    // set the new range, e.g. here the assignment to EaRangeRequested will lead to the re-assignment and
                    // re-registration of the item from the item list of the old worksheet to the new one
                    // because of the synchronization carried out by SyncItemLocation() done within the EaRangeRequested assignment
                    lItem.EaRangeRequested = lNewRange;

                    if (lGridItem.IsMaster)
                    {
                        // keep master and container synchronous
                        // this cannot be done when moving grid items explicitly as this would ruin the result from the above code for the items of a container
                        // because they have another local structure as they are multiple slaves
                        lGridItem.GridContainer.EaRangeRequested = lNewRange;
                        lGridItem.GridContainer.EaRangeRequired = lNewRange;
                    }
                }
                else
                {
                    // specify the item as a chart and relocate it (if desired)
                    lChartItem = lItem as EaItemChart;
                    if (lChartItem != null && iWorksheet != null && lChartItem.Worksheet != iWorksheet)
                    {
                        lChartItem.MoveChart(iWorksheet);
                    }
                }
            }
            return true;
        }

        #endregion Relocation of Item


        /// <summary>
        /// Gets the IEaWorksheet object associated to the excel worksheet specified by a module/component id
        /// </summary>
        /// <param name="pioneerSheetId">The module id (Pioneer module id) of the worksheet, under which it is registered in this manager</param>
        /// <returns>The referenced worksheet</returns>
        public EaWorksheet GetEaWorksheetById(string pioneerSheetId)
        {
            EaWorksheet lWorksheet = null;
            mSheetsById.TryGetValue(pioneerSheetId, out lWorksheet);
            return lWorksheet;
        }

        /// <summary>
        /// Gets the IEaWorksheet object associated to the excel worksheet specified by Excel's internal unique sheet id which is used in URLs and linked data.
        /// </summary>
        /// <param name="internalId">Excel's internal sheet id of the worksheet</param>
        /// <returns>The referenced worksheet</returns>
        public EaWorksheet GetEaWorksheetByInternalId(long internalId)
        {
            EaWorksheet lWorksheet = null;
            mSheetsByExcelInternalId.TryGetValue(internalId, out lWorksheet);
            return lWorksheet;
        }

        /// <summary>
        /// Provides me with an enumerator over my sheets.
        /// </summary>
        public IEnumerator<EaWorksheet> GetEaWorksheetEnumerator()
        {
            return mSheetsById.Values.GetEnumerator();
        }

        public EaWorksheet GetEaWorksheetByXlSheet(IWorksheet xlSheet)
        {
            CrItemContainer lContainer = null;
            EaWorksheet lSheet = null;
            // special case of a clone source situation
            if (xlSheet == null)
                return null;
            // The cache lookup is by object identity of the sheet. If another wrapper object
            // stands for the same sheet, the lookup misses and the sheet id is used instead.
            if (!ItemsByContainer.TryGetValue(xlSheet, out lContainer))
            {
                // case of cloned source of MasterLinks, at this point ItemsByContainer.TryGetValue fails
                if(xlSheet != null)
                {
                // sometimes IXlWorksheet objects differ here from the cached ones with the same id (view by noting both with ReferenceEquals()) 
                // => need to lookup/retrieve the items worksheet via 
                lSheet = GetEaWorksheetById(xlSheet.PioneerSheetId);
            }
            }
            else
            {
                lSheet = (EaWorksheet)lContainer;
            }
            return lSheet;
        }

        /// <summary>
        /// Rebuilds my worksheet dictionary.
        /// </summary>
        public void RebuildSheetsById()
        {
            // Only the map by sheet id is rebuilt. The map by internal id is left as it is.
            mSheetsById.Clear();
            foreach (KeyValuePair<object, CrItemContainer> lPair in ItemsByContainer)
            {
                EaWorksheet lSheet = (EaWorksheet)lPair.Value;
                // Add throws if two containers share the same sheet id.
                mSheetsById.Add(lSheet.PioneerSheetId, lSheet);
            }
        }

        /// <summary>
        /// Initializes the model of possible ShapeIds along a row: after the model of the workbook has been loaded, make sure that the next Id
        /// to be taken  does not conflict with an existing ShapeId. So scan over all grids modeled heretofore and find the maximum of the ShapeIds
        /// used so far and correct the starting number as a default.
        /// Additionally, adjust EaItemGrids with duplicate ShapeIds
        /// </summary>
        public void InitializeShapeIds()
        {
            foreach (KeyValuePair<string, CrModelItem> lPair in Items)
            {
                EaItemGrid lGridItem = lPair.Value as EaItemGrid;
                if (lGridItem != null)
                {
                    // After this loop mNextShapeId is one more than the largest ShapeId found, or
                    // stays at its start value of 1 if there are no grids. For example, ShapeIds
                    // 4, 7 and 7 make it 8.
                    if (lGridItem.ShapeId >= mNextShapeId)
                        mNextShapeId = lGridItem.ShapeId + 1;
                }
            }
            // adjust Grids with duplicated ShapeIds by getting a new ShapeId
            Dictionary<int, int> lShapeIds = new Dictionary<int, int>();
            // This pass depends on the loop above having run first. Otherwise GetNextShapeId could
            // hand out a number that a later grid already uses.
            foreach (KeyValuePair<string, CrModelItem> lPair in Items)
            {
                EaItemGrid lGridItem = lPair.Value as EaItemGrid;
                if (lGridItem != null)
                {
                    // The first grid with a given ShapeId keeps it, and later duplicates get fresh
                    // numbers. With 4, 7 and 7, the second 7 becomes 8, and the next number handed
                    // out is then 9.
                    if (lShapeIds.ContainsKey(lGridItem.ShapeId))
                        lGridItem.ShapeId = GetNextShapeId();
                    
                    // The ShapeId added here is either unused so far or freshly taken from the
                    // counter, so Add never meets a duplicate key.
                    lShapeIds.Add(lGridItem.ShapeId, lGridItem.ShapeId);
                }
            }
        }

        /// <summary>
        /// Used to create the next ShapeId used to identify EaItemGrids in the database.
        /// </summary>
        /// <returns></returns>
        public int GetNextShapeId()
        {
            // The number is handed out before it is increased, so each call returns a different
            // value, as long as InitializeShapeIds has raised the start above all loaded ShapeIds.
            int lNextId = mNextShapeId;
            ++mNextShapeId;
            return lNextId;
        }

        /// <summary>
        /// Recursively collects and verifies that all cells are filled with the same formula and returns the complete range
        /// </summary>
        /// <param name="iFirstCell">The first cell which needs to be examined</param>
        /// <param name="iFirstFormulaName">Formulaname before the "(" of the first cell</param>
        /// <param name="iSheetId">Worksheet containing the cells</param>
        /// <param name="iVisitedCells">Cells already examined as part of the container</param>
        /// <returns>The complete range filled with the same container formula</returns>
        private EaRange FindTheWholeRange(IRange iFirstCell, string iFirstFormulaName, string iSheetId, Dictionary<string, IRange> iVisitedCells)
        {
            object lFirstCellValue = iFirstCell.Value2;
            EaCell lStartCell = new EaCell(iFirstCell.Row, iFirstCell.Column);
            lStartCell.PioneerSheetId = iSheetId;
            EaCell lEndCell = lStartCell.Clone();
            bool lHorizontalEndFound = false;
            IRange lRightCell = iFirstCell.GetCell(1, 0);

            while (!lHorizontalEndFound)
            {
                // Scanning continues to the right while a cell has the same formula and a value
                // different from the first cell. A matching value ends the scan as data.
                if (iFirstFormulaName.Equals(lRightCell.Formula))
                {
                    // Value2 of the first cell must not be null, otherwise the Equals call throws.
                    if (!lFirstCellValue.Equals(lRightCell.Value2))
                    {
                        lEndCell.Col += 1;
                        // Adding an address that has already been visited throws, so callers must
                        // not pass a cell that is already in iVisitedCells.
                        iVisitedCells.Add(lRightCell.Address, lRightCell);
                        lRightCell = lRightCell.GetCell(1, 0);
                    }
                    else // found data
                        lHorizontalEndFound = true;
                }
                else
                    lHorizontalEndFound = true;
            }
            lHorizontalEndFound = false; // now search downwards
            // The downward scan starts again from the first cell, not from the right end, so the
            // range grows from the start cell in two separate directions.
            IRange lDownCell = iFirstCell.GetCell(0, 1);
            while (!lHorizontalEndFound)
            {
                if (iFirstFormulaName.Equals(lDownCell.Formula))
                {
                    if (!lFirstCellValue.Equals(lDownCell.Value2))
                    {
                        lEndCell.Row += 1;
                        iVisitedCells.Add(lDownCell.Address, lDownCell);
                        lDownCell = lDownCell.GetCell(0, 1);
                    }
                    else
                        lHorizontalEndFound = true;
                }
                else
                    lHorizontalEndFound = true;
            }
            // P is the start cell and Q is the cell furthest right and down that was found. The
            // range is always at least one cell.
            return new EaRange {PioneerSheetId = iSheetId, P = lStartCell, Q = lEndCell};
        }
        public void UpdateCommentsFromGrid(bool iCheckEditMode = false)
        {
            foreach (CrModelItem lItem in Items.Values)
            {
                (lItem as EaItemGrid)?.UpdateCommentsFromGrid(iCheckEditMode);
            }
        }
        /// <summary>
        /// This method treats the change of the ranges requested (event RangeRequestedChanged) from the view and only this one!
        /// Furthermore, the container is informed in this case through the container key
        /// </summary>
        /// <param name="eventArgs"></param>
        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs is EaItemEvents.EventArgs)
            {
                EaItemEvents.EventArgs lEaItemEventArgs = (EaItemEvents.EventArgs)eventArgs;
                if (lEaItemEventArgs.Type.Equals(EaItemEvents.EventType.RangeRequestedChanged))
                {
                    // The range in the event is the old location of the item, and the new location
                    // is read from the item itself.
                    SyncItemLocationInternal(lEaItemEventArgs.ModelItem, lEaItemEventArgs.Range);
                }
                // in case of chart items (model relocates are only triggered from the view side)
                // if the worksheet is changed, update mItemKeyToContainerDic
                // so that the EventArgs are updated, i.e. FindItemContainerKey(key) in the VkComponent
                // returns the right one. Without this code, any update event leads to the re-display of the chart
                // in the prior worksheet
                if (lEaItemEventArgs.Type.Equals(EaItemEvents.EventType.WorksheetChanged) && lEaItemEventArgs.ModelItem is EaItemChart)
                {
                    // The worksheet in the event is the sheet the chart was on before.
                    SyncItemChartLocationInternal((EaItemChart)lEaItemEventArgs.ModelItem, lEaItemEventArgs.EaWorksheet);
                }
            }
            // The base handler always runs after the local sync, so listeners see the container
            // maps already updated.
            base.OnModelChangedEvent(eventArgs);
        }

        /// <summary>
        /// Checks whether the model item list(Items) contains new values
        /// Models items are not converted into lazy entities via CastItem
        /// Only items with EaItemGridWithNewLine's interface are taken into account
        /// </summary>
        /// <returns>true if Items list contains new values. false otherwise.</returns>
        public override bool HasNewValuesAtClient()
        {
            // Only grids with new lines are looked at, and the first one with new values ends the
            // search.
            foreach (EaItemGridWithNewLines eaItemGridWithNewLines in this.Where(item => item is EaItemGridWithNewLines))
            {
                if (eaItemGridWithNewLines.HasNewValues())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks all new lines of each new line item. 
        /// </summary>
        /// <returns>true if no new lines error could be detected. otherwise, false.</returns>
        public override bool CheckNewValuesOfNewLines(bool forceCheck, bool iTransferValues, bool ignoreEmptyCells = false, bool checkNewLinesValuesTransfer = false)
        {
            bool checkResult = true;
            // When this is set in the planning configuration and a transfer check was asked for,
            // new line values are not checked at all and the method reports success.
            if (checkNewLinesValuesTransfer && new dramevel.ip.bi.pioneer.common.Configuration.PlanningConfiguration().IgnoreNewLineValuesOnRefresh.Value)
            {
                return true;
            }
            foreach (EaItemGridWithNewLines newLineItem in this.OfType<EaItemGridWithNewLines>())
            {
                // Grids whose new lines are all empty are marked to skip the next save to the
                // buffer and are not checked.
                if (CheckAllNewLinesAreEmpty(newLineItem))
                {
                    newLineItem.SkipNextSaveNewLinesToBuffer = true; // skip next save to buffer for empty new lines
                    continue;
                }
                // Grids that are part of a grid container are not checked here and do not affect
                // the result.
                if (!newLineItem.IsPartOfGridContainer)
                {
                    bool changeSkipNextSave = true;
                    // check single new lines
                    bool result = CheckNewLines(newLineItem, forceCheck, iTransferValues);

                    // if result is false, check if ignoreEmptyCells == true and if result is CheckServiceEmptyCell. Empty cells are allowed
                    // if skipNextSaveEmptyCells is activated (must be if ignoreEmptyCells is true).
                    if (!result) 
                    {
                        // An empty cell found by the check service is accepted only when
                        // ignoreEmptyCells is set. In that case the skip flag is not set, so the
                        // entered values are still saved to the buffer.
                        if (ignoreEmptyCells && newLineItem.GetCurrentProcessingStatus() == DataGridProcessingStatus.NLG_CheckService_EmptyCell)
                        {
                            changeSkipNextSave = false;
                            result = true;
                        }
                    }
                    // All grids are checked even after one has failed, so each grid gets its own
                    // check and transfer.
                    checkResult &= result;

                    // set skip next save to buffer if transfer and check was successful
                    if (result && iTransferValues && changeSkipNextSave)
                    {
                        newLineItem.SkipNextSaveNewLinesToBuffer = true; // skip next save to buffer after transferring the values.
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// New lines items set SkipNextSaveNewLinesToBuffer = true, if all new lines are empty.
        /// This method only sets SkipNextSaveNewLinesToBuffer = true, if all new lines are empty.
        /// </summary>
        public override void SkipNextSaveNewLinesToBufferForGridsWithEmptyNewLines()
        {
            foreach (EaItemGridWithNewLines newLineItem in this.OfType<EaItemGridWithNewLines>())
            {
                if (CheckAllNewLinesAreEmpty(newLineItem))
                {
                    newLineItem.SkipNextSaveNewLinesToBuffer = true; // skip next save to buffer for empty new lines
                }

            }
        }

        /// <summary>
        /// Checks the new lines of a grid. Consideres master/slave. When the check is successful,
        /// the values of a new line are transferred to the buffer of the connected qualififiedNameMap.
        /// </summary>
        /// <param name="iGridItem"></param>
        /// <returns></returns>
        private bool CheckNewLines(EaItemGridWithNewLines iGridItem, bool forceCheck, bool iTransferValues)
        {
            if (iGridItem == null)
                return false;
            if (!iGridItem.CheckNewLines(forceCheck, iTransferValues, null, null, true))
            {
                // avoid empty check 
                iGridItem.SetUpdateNecessary(false);
                return false;
            }
            else
            {
                return true;
            }

        }

        private ITableDesignManager GetTableDesignManager(IQueryView queryView)
        {
            IModuleManager lModuleManager = queryView.getModuleManager() as IModuleManager;
            if (lModuleManager == null)
                return null;
            return lModuleManager.getTableDesignManager();
        }
        private ITableDesignMatrix GetTableDesignMatrix(IQueryView queryView)
        {
            ITableDesignManager lTableDesignManager = GetTableDesignManager(queryView);
            if (lTableDesignManager == null)
                return null;
            return lTableDesignManager.getMatrix();
        }

        /// <summary>
        /// Checks whether all new lines are empty.
        /// </summary>
        /// <param name="iGrid">The grid to be checked.</param>
        /// <returns>true if all new lines are empty. false if the new lines check is not supported or active or one or more new lines are not empty.</returns>
        private bool CheckAllNewLinesAreEmpty(EaItemGridWithNewLines iGrid)
        {
            // Returns false when the new lines check service is not supported or not active, so
            // such grids are never marked as empty.
            return iGrid.IsNewLinesCheckServiceSupportedAndActive && EaNewLinesCellInfoExtractor.NewLinesAreDisabledOrEmpty(iGrid);
        }



        /// <summary>
        /// Explicit interface implementation that gives IEaItemManager the same dictionary as the
        /// base Items.
        /// </summary>
        Dictionary<string, CrModelItem> IEaItemManager.Items => base.Items;
    }
}
