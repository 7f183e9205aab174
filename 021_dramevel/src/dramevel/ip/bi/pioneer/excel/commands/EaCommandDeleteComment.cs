/*
 * Deletes the comment of the selected cells, both in Excel and in the grid model, for grids whose
 * data provider supports comments. The enable check requires three things: the first view's model
 * object is a data cell, the Excel selection has a comment, and the provider supports comments.
 * The context-menu entry follows the same flag. After a deletion, the Delete and Show/Hide comment
 * commands are disabled through the shared helper.
 */
using DrameVel.Cof.Framework.Extensions.Excel;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System;

using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandDeleteComment : CoCommandBase
    {
        protected override void Init()
        {
            string localizedText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.delete", "Delete Comment", Array.Empty<object>());
            this.Init(CoSharedConstants.COMMAND_DELETE_COMMENT, 167, localizedText);
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            this.IsContextDependent = true;
            this.VisibleInContextMenu = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.IsSyncComments = true;
        }

        public EaCommandDeleteComment(CoCommandProcessor commandProcessor)
          : base((ICoCommandProcessor)commandProcessor)
        {
        }

        public EaCommandDeleteComment(CoCommandBase command)
          : base(command)
        {
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Always visible on the ribbon; only the context-menu entry is hidden when the command
            // is disabled.
            this.Visible = true;
            bool enabled = false;
            if (commandContext?.FirstView?.ModelObject is ICrDataCell)
            {
                // No selection, or a selection without a comment, leaves the command disabled.
                if (EaSession.Instance.XlApplication.SelectionAsRange?.HasComment ?? false)
                {
                    // The grid is cast to CrModelItemDataProvider to reach its DataProvider; when
                    // no grid is found the result is null and the command stays disabled.
                    ICrDataProvider dataProvider = ((CrModelItemDataProvider)EaTypes.Instance.TryGetEaItemGrid(commandContext?.FirstView?.ModelObject))?.DataProvider;
                    if (dataProvider != null)
                        enabled = CrCommandCommentsHelper.IsCommentSupported(dataProvider);
                }
            }

            this.Enabled = enabled;
            this.VisibleInContextMenu = this.Enabled;
        }

        protected override bool ExecuteCommand()
        {
            if (ApplicationExtensions.IsExcelInEditMode(LoaderGlobals.ExcelApplication))
            {
                // Meldung ausgeben da Command während der Editierung nicht ausgeführt werden kann
                CoMessengerConfig iMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, 112008);
                EaSession.Instance.Messenger.Add(iMessengerConfig);
                return false;
            }

            bool deleted = false;
            var rng = EaSession.Instance.XlApplication.SelectionAsRange;
            if (rng != null)
            {
                // Excel comments are removed first, then the grid model drops the comment for the
                // same range. When no grid is found, only the Excel comment is removed.
                rng.RemoveComments();
                EaTypes.Instance.TryGetEaItemGrid(this.CommandContext?.FirstView?.ModelObject)?.DeleteCommentFromGrid(rng);
                deleted = true;
            }
            // With the comment gone, the selection no longer meets the HasComment condition of the
            // enable check, so disabling the related commands matches what the next state update
            // would decide.
            if (deleted)
                this.UpdateCommentsCommands();

            return false;
        }

        private void UpdateCommentsCommands()
        {
            CrCommandCommentsHelper.DisableDeleteAndShowHideCommentsCommands();
        }
    }
}
