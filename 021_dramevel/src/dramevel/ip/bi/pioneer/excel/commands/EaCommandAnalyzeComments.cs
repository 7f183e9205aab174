/*
 * Reports, as one success message, how comments are set up. The first line names the session's
 * preferred comment storage. Then each data provider of the active application gets one line with
 * its description, whether its query view supports documents, and the name of its assigned
 * document store. The command changes nothing and is enabled in every context.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandAnalyzeComments : CoCommandBase
    {
        protected override void Init()
        {
            this.Init(CoSharedConstants.COMMAND_ANALYZE_COMMENTS, -1, "Analyze Comments");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.Enabled = true;
            this.Visible = true;
            this.IsChanging = false;
            this.IsUndoable = false;
            this.IsSyncComments = true;
        }

        public EaCommandAnalyzeComments(CoCommandProcessor iCommandProcessor)
          : base((ICoCommandProcessor)iCommandProcessor)
        {
        }

        public EaCommandAnalyzeComments(CoCommandBase iCommand)
          : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Enabled regardless of context, since the report needs no selected cell or grid.
            this.Enabled = true;
        }

        protected override bool ExecuteCommand()
        {
            // The storage name comes from indexing Enum.GetNames with the enum's numeric value.
            // That gives the right name only while the CommentStorage values run 0, 1, 2 in
            // declaration order.
            string strResult = $"{Enum.GetNames(typeof(CommentStorage))[(int)((CoSession)EaSession.Instance).PreferredDocumentStorage]}" + Environment.NewLine;
            foreach (var dataProviderNr in EaSession.Instance.ActiveApplication.DataProviderManager)
            {
                var descriptionDataProvider = dataProviderNr.GetDescriptionWithKey();
                // When the provider has no query view, bw is null and appears as empty text in the
                // report line.
                var bw = dataProviderNr.CrQueryView?.QueryView.supportsDocuments().ToString();
                // Stays "MISSING" when no document application is assigned to the provider.
                var docStorage = "MISSING";

                var documentApp = CrDocumentApplicationService.TryGetAssignedDocumentApplication(dataProviderNr);
                if (documentApp != null)
                    docStorage = documentApp.getName();
                strResult += $"{descriptionDataProvider}:  BwCommentSupport={bw} BwDocumentStore={docStorage}";
                strResult += Environment.NewLine;
            }

            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, strResult), (string)null);

            return true;
        }
    }
}
