/*
 * Toggles the visibility of the comment shape on the current Excel selection. It is enabled under
 * the same conditions as deleting a comment: the first view's model object is a data cell, the
 * selection has a comment, and the grid's data provider supports comments. The run refuses while
 * Excel is in cell edit mode. It returns true only when a selection existed to toggle.
 */
using DrameVel.Cof.Framework.Extensions.Excel;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandShowHideComment : CoCommandBase
    {
        protected override void Init()
        {
            string localizedText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.cmts.showhide", "Show/Hide Comment", Array.Empty<object>());
            this.Init(CoSharedConstants.COMMAND_SHOWHIDE_COMMENT, 216, localizedText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.VisibleInContextMenu = true;
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.IsSyncComments = true;
        }

        public EaCommandShowHideComment(CoCommandProcessor iCommandProcessor)
          : base((ICoCommandProcessor)iCommandProcessor)
        {
        }

        public EaCommandShowHideComment(CoCommandBase iCommand)
          : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The ribbon button stays visible; only the context-menu entry is tied to the enabled
            // flag.
            this.Visible = true;
            bool enabled = false;
            if (iCommandContext?.FirstView?.ModelObject is ICrDataCell)
            {
                if (EaSession.Instance.XlApplication.SelectionAsRange?.HasComment ?? false)
                {
                    // When no grid is found for the model object, the provider is null and the
                    // command stays disabled.
                    ICrDataProvider dataProvider = ((CrModelItemDataProvider)EaTypes.Instance.TryGetEaItemGrid(iCommandContext?.FirstView?.ModelObject))?.DataProvider;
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

            // With no selection nothing is toggled and false is returned.
            var rng = EaSession.Instance.XlApplication.SelectionAsRange;
            if (rng != null)
            {
                rng.ShowHideCommentShape();
                return true;
            }

            return false;
        }
    }
}
