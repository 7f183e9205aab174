/*
 * Puts an Excel comment on each grid data cell that the assigned document store supports, after
 * first clearing every comment in the grid's range. Both the enable check and the run resolve the
 * grid from the first view's model object. The run also needs the data provider, document support
 * on its query view and an assigned document application, and otherwise stops with an error
 * message. Each comment's text is the address of its own cell, and a final success message counts
 * created and skipped cells.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandCreateComments : CoCommandBase
    {
        protected override void Init()
        {
            this.Init(CoSharedConstants.COMMAND_CREATE_COMMENTS, -1, "Create Comments");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.IsSyncComments = true;
        }

        public EaCommandCreateComments(CoCommandProcessor iCommandProcessor)
          : base((ICoCommandProcessor)iCommandProcessor)
        {
        }

        public EaCommandCreateComments(CoCommandBase iCommand)
          : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            EaItemGrid eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(iCommandContext?.FirstView?.ModelObject);
            // Only checks that a grid is found; document support is checked during the run, where
            // failures produce messages.
            this.Enabled = eaItemGrid != null;
        }

        protected override bool ExecuteCommand()
        {
            EaItemGrid eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(this.CommandContext?.FirstView?.ModelObject);
            if (eaItemGrid == null)
                return false;
            ICrDataProvider iDataProvider = EaTypes.Instance.TryGetDataProvider(this.CommandContext?.FirstView?.ModelObject);
            if (iDataProvider == null)
                return false;
            // Compared with false so that a missing query view, which gives null, does not stop
            // the run; only an explicit lack of support does.
            if (iDataProvider.CrQueryView?.QueryView.supportsDocuments() == false)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, "Data Source does not support BW comments"), null);
                return false;
            }
            var documentApp = CrDocumentApplicationService.TryGetAssignedDocumentApplication(iDataProvider);
            if(documentApp == null)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, "Data Source does not have a document store"), null);
                return false;
            }

            // Existing comments in the grid range are removed first, so after the run only the
            // cells counted as supported carry comments.
            eaItemGrid.EaRange.GetXlRange().RemoveComments();
            // P is the sheet cell where the grid starts; grid coordinates are offsets from it.
            EaCell p = eaItemGrid.EaRange.P;
            int startRow = 0;
            int lastRow = eaItemGrid.Grid.getRowsCount() - 1;
            int rowCount = 1 + lastRow - startRow;

            int startColumn = 0;
            int lastColumn = eaItemGrid.Grid.getColumnsCount() - 1;
            int columnCount = 1 + lastColumn - startColumn;

            int supportCounter = 0;
            int missingSupportCounter = 0;

            for (int gridRow = 0; gridRow < rowCount; ++gridRow)
            {
                for (int gridColumn = 0; gridColumn < columnCount; ++gridColumn)
                {
                    // getCell takes the column first, then the row. Virtual data cells are neither
                    // counted nor commented, and neither are cells without a result-set cell.
                    if (eaItemGrid.Grid.getCell(gridColumn, gridRow) is ICrDataCell iGridDataCell && !iGridDataCell.IsVirtual)
                    {
                        var iRsDataCell = iGridDataCell?.RsDataCell;
                        if (iRsDataCell == null)
                            continue;
                        if (!CrDocumentApplicationService.SupportsDocuments(documentApp, iRsDataCell))
                        {
                            // Counted as skipped in the final message.
                            missingSupportCounter += 1;
                            continue;
                        }
                        
                        // The sheet position is the grid origin plus the offset: with P at row 5,
                        // column 3, grid row 2 and column 1 map to row 7, column 4. The sheet id
                        // ties the cell to the grid's sheet.
                        EaCell iPStart = new EaCell(p.Row + gridRow, p.Col + gridColumn)
                        {
                            PioneerSheetId = eaItemGrid.EaRange.PioneerSheetId
                        };
                        // A one-cell range, whose start and end are the same cell.
                        EaRange eaRange = new EaRange(iPStart, iPStart.Clone());
                        var xlRange = eaRange.GetXlRange();
                        // The comment text is the cell's own address.
                        xlRange.AddComment(xlRange.Address);
                        supportCounter += 1;
                    }
                }
            }

            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, $"Comments created; { supportCounter}. Cells without comment support (skipped): { missingSupportCounter}"), null);
            return true;
        }
    }
}
