/*
 * Pulls the active document's comments from the BIP commentary service and reconciles them with
 * each data provider's local comment list. ExecuteCommand resolves the model application and
 * document info, then reads all remote comments once. It walks every data provider and drops local
 * BIP comments that are no longer present remotely, then merges each remote comment through
 * processBOEComment. Undo and Redo always return false. A WebException is logged rather than
 * rethrown, so the command still reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to load comments from the BIP
    /// </summary>
    [Serializable]
    public class CrCommandLoadBIPComments : CrCommandBIPCommentsBase
    {
        public CrCommandLoadBIPComments(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
        { }

        public CrCommandLoadBIPComments(CoCommandBase iCommand)
                : base(iCommand)
        { }

        /// <see cref="ICoCommand" />
        public override bool Undo()
        {
            return false;
        }

        /// <see cref="ICoCommand" />
        public override bool Redo()
        {
            return false;
        }

        /// <see cref="CoCommandBase" />
        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_LOAD_COMMENTS_BIP, 0, CoLanguageOptions.GetLocalizedText("cmd.LoadCommentsBIP", "Load BIP Comments", Array.Empty<object>()));
        }

        /// <see cref="CoCommandBase" />
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // These flags are assigned after base.Init, so they are the values in effect once
            // initialization finishes.
            IsContextDependent = true;

            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;
            IsSyncComments = true;
        }

        /// <see cref="CrCommandLoadBIPComments" />
        protected override bool ExecuteCommand()
        {
            // Assumes CommandContext has a first view; the base UpdateVisibleState enables the
            // command only in that case.
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            if (crModelApplication == null)
            {
                // Returning false reports failure when the view has no BIP model application; the
                // same happens below when there is no document info.
                return false;
            }

            CrDocumentInfo documentInfo = crModelApplication.DocumentInfo;

            if (documentInfo == null)
            {
                return false;
            }

            // The commentary service is obtained for whichever BOE system the session reports as
            // active.
            ICommentaryBoeService commentaryService = CrSession.Instance.BoeHandler.GetBoeCommentaryService(CrSession.Instance.BoeHandler.GetActiveBoeSystem());

            CrDataProviderManager dataProviderManager = crModelApplication.DataProviderManager;

            try
            {
                // One read covers all data providers, and the loop below splits the result per
                // provider by DataProvider equality.
                List<ICrCommentBoe> remoteBoeComments = commentaryService.ReadComments(documentInfo, dataProviderManager);
                CoLogger.Write("Read " + remoteBoeComments.Count + " comments from BIP for document " + documentInfo);

                for (int i = 0; i < dataProviderManager.Count; i++)
                {
                    ICrDataProvider dataProvider = dataProviderManager.GetDataProviderByIndex(i);

                    List<ICrCommentBoe> remoteBoeCommentsForDataProvider = remoteBoeComments.Where(c => c.DataProvider.Equals(dataProvider)).ToList();

                    CrCommentList localComments = dataProvider.Comments;
                    // A local BIP comment counts as deleted remotely when no remote comment for
                    // this provider has the same selection. Plain local comments are excluded by
                    // the OfType filter, so unsaved ones survive.
                    List<ICrCommentBoe> deletedBoeComments = localComments.OfType<ICrCommentBoe>().ToList().FindAll(localComment => !remoteBoeCommentsForDataProvider.Exists(remoteComment => remoteComment.HasSameSelection(localComment)));
                    // Only comments whose DocumentID equals this document's GUID are removed, so
                    // BIP comments copied from another document stay in the list; the save command
                    // queues those for creation.
                    deletedBoeComments = deletedBoeComments.Where(c => c.DocumentID.Equals(documentInfo.Guid)).ToList();
                    CoLogger.Write("Remove " + deletedBoeComments.Count + " comments locally that have been deleted on BIP " + documentInfo);
                    deletedBoeComments.ForEach(c => localComments.RemoveDirect(c));
                    if (deletedBoeComments.Count > 0)
                    {
                        // Redisplay is requested only when at least one comment was removed from
                        // this provider.
                        dataProvider.RaiseRedisplayNecessary();
                    }
                }
                if (remoteBoeComments.Count == 0)
                {
                    // With no remote comments there is nothing to merge, so the method returns
                    // before the document-wide redisplay flag is set.
                    return true;
                }
                remoteBoeComments.ForEach(processBOEComment);
                // Set only after every remote comment has been merged.
                crModelApplication.IsForceDocumentRedisplay = true;
            }
            catch (System.Net.WebException exc)
            {
                // The exception is logged and swallowed, and the method still returns true even if
                // part of the reconciliation already ran.
                CoLogger.Write(exc, CoLogger.Severity.Error);
            }
            return true;
        }

        /// <summary>
        /// Merges one remote comment into its data provider's list. A comment with the same
        /// selection is replaced, unless it is a locally modified BIP comment with different text,
        /// in which case the local one wins and the remote one is dropped. Example: local BIP
        /// comment "A" marked Modified and remote "B" lead to an early return with the list
        /// unchanged.
        /// </summary>
        private void processBOEComment(ICrCommentBoe comment)
        {
            CoLogger.Write("Process comment " + comment.ID, CoLogger.Severity.Verbose);
            // ConvertAll casts every entry to ICrCommentLocal, so each element must implement it.
            // Find returns only the first comment with the same selection.
            ICrCommentLocal localSameSpecificComment = comment.DataProvider.Comments.ConvertAll(x => (ICrCommentLocal) x).Find(c => c.HasSameSelection(comment));
            if (localSameSpecificComment != null)
            {
                string localText = localSameSpecificComment.Text;
                string boeText = comment.Text;
                if (localText.Equals(boeText))
                {
                    // if the texts are the same, just overwrite
                    CoLogger.Write("Local comment found with same text", CoLogger.Severity.Verbose);
                    comment.DataProvider.Comments.Remove(localSameSpecificComment);
                }
                else if (localSameSpecificComment is ICrCommentBoe)
                {
                    CoLogger.Write("BOE comment found with different text", CoLogger.Severity.Verbose);
                    // there is already a boe comment, but the text has changed, we remove the one we found first, if it is not modified
                    ICrCommentBoe localBoeComment = localSameSpecificComment as ICrCommentBoe;
                    if (localBoeComment.Modified)
                    {
                        // local comment is modified and will be uploaded when saving the comments -> so keep that one
                        CoLogger.Write("BOE comment modified locally", CoLogger.Severity.Verbose);
                        return;
                    }
                    else
                    {
                        comment.DataProvider.Comments.Remove(localSameSpecificComment);
                    }
                }
                else
                {
                    CoLogger.Write("Local comment found with different text", CoLogger.Severity.Verbose);
                    // there is a local comment -> possibly a comment has been deleted on the server and re-created with a new ID
                    comment.DataProvider.Comments.Remove(localSameSpecificComment);
                }
            }
            // Reached in every case except the modified-local early return, so a remote comment
            // without a matching local one is always added.
            comment.DataProvider.Comments.Add(comment);
            comment.DataProvider.RaiseRedisplayNecessary();
        }
    }

}
