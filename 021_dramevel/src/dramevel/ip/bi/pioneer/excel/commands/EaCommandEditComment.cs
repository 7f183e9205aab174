/*
 * Opens the Excel comment of one selected grid data cell for creating or editing. The enable check
 * and the run use the same cell test: a data cell that is not in a new line, with exactly one view
 * in the context. The run also needs a grid and a single-cell Excel selection. When comments are
 * stored in BW, an HTML comment at that cell raises a warning that formatting will be lost. After
 * the comment shape is shown, the Delete and Show/Hide comment commands are disabled through the
 * shared helper.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Interop;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System.Linq;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandEditComment : CoCommandBase
    {
        protected override void Init()
        {
            string localizedText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.edit", "Create/Edit Comment", Array.Empty<object>());
            this.Init(CoSharedConstants.COMMAND_EDIT_COMMENT, 169, localizedText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.VisibleInContextMenu = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.IsSyncComments = true;
        }

        public EaCommandEditComment(CoCommandProcessor iCommandProcessor)
          : base((ICoCommandProcessor)iCommandProcessor)
        {
        }

        public EaCommandEditComment(CoCommandBase iCommand)
          : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            this.Visible = true;
            ICrGridCell iGridCell = this.TryGetGridCell(iCommandContext?.FirstView?.ModelObject);
            bool enabled = iGridCell != null && iCommandContext?.Views.Count == 1;
            if (enabled)
            {
                EaItemGrid iItemGrid = EaTypes.Instance.TryGetEaItemGrid(iCommandContext?.FirstView?.ModelObject);
                // Without a grid or data provider the cell checks alone decide; otherwise the
                // provider must also support comments for this particular cell.
                if (iItemGrid?.DataProvider != null)
                {
                    enabled = CrCommandCommentsHelper.IsCommentSupported(iItemGrid.DataProvider, iGridCell);
                }
            }
            this.Enabled = enabled;
            this.VisibleInContextMenu = enabled;
        }

        protected override bool ExecuteCommand()
        {
            EaItemGrid eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(this.CommandContext?.FirstView?.ModelObject);
            if (eaItemGrid == null)
                return false;

            ICrGridCell gridCell = this.TryGetGridCell(this.CommandContext?.FirstView?.ModelObject);
            if (gridCell == null)
                return false;
            // A null context gives null here, which also differs from 1 and stops the run.
            if (this.CommandContext?.Views.Count != 1)
                return false;
            IRange xlRange = EaSession.Instance.XlApplication.SelectionAsRange;
            // Selections of more than one cell are refused; Count is compared as a long.
            if (xlRange == null || xlRange.Count != 1L)
                return false;

            if (EaSession.Instance.PreferredDocumentStorage == CommentStorage.BW)
            {
                // BW comments are matched by sheet position, so the grid offsets are added to the
                // grid origin P: origin row 4 plus grid row 3 looks for a comment at row 7.
                var row = (int)eaItemGrid.EaRange.P.Row + (int)gridCell.GridRow;
                var column = (int)eaItemGrid.EaRange.P.Col + (int)gridCell.GridColumn;
                // FirstOrDefault gives null when no BW comment sits at that cell, and then no
                // warning is shown.
                ICrCommentBw crComment = eaItemGrid.DataProvider.Comments.FirstOrDefault(x => x is ICrCommentBw crCommentBw && crCommentBw.Row == row && crCommentBw.Column == column) as ICrCommentBw;
                if (crComment?.MimeType == CrDocumentApplicationService.MimeType.HTML)
                {
                    string message = CoLanguageOptions.GetLocalizedText("msg.CommentHtmlFormat", "The comment of cell '{0}' was loaded with formatted text. Plain text is displayed instead. When editing and saving any text formatting will be lost.", xlRange.Address);
                    EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, message), null);
                }
            }

            var success = false;
            try
            {

                // Exceptions other than the one caught below are not handled here and leave the
                // method without disabling the related commands.
                xlRange.ShowCommentShape();
                success = true;
            }
            catch (System.Runtime.InteropServices.COMException exception) when (exception.HResult == -2146827284)
            {
                // Only a COM exception with this one HResult is handled. It is logged as a warning
                // and reported to the user as message 112007, and the method returns false.
                CoLogger.Write((Exception)exception, CoLogger.Severity.Warning, (ILogCategory)null);
                CoMessengerConfig iMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, 112007);
                EaSession.Instance.Messenger.Add(iMessengerConfig);
            }


            if (success)
                this.UpdateCommentsCommands();

            return success;
        }

        private ICrGridCell TryGetGridCell(ICoModel model)
        {
            // Returns the cell only when it is a data cell and not in a new line; any other cell,
            // or no cell, gives null.
            ICrGridCell corGridCell = CrTypes.Instance.TryGetGridCell(model);
            if (corGridCell != null && !corGridCell.IsInNewLine && (corGridCell.CellType == CrGridCellType.DATA))
                return corGridCell;

            return null;
        }

        private void UpdateCommentsCommands()
        {
            CrCommandCommentsHelper.DisableDeleteAndShowHideCommentsCommands();
        }
    }
}
