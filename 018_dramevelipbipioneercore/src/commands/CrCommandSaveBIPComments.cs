/*
 * Pushes the document's comments to the BIP commentary service in three phases. It deletes
 * comments removed locally, creates new local comments plus BIP comments carried over from another
 * document, and updates modified BIP comments of this document. Deletion runs before the read that
 * decides which local comments are new. Creation does not give back IDs, so a final read replaces
 * each created local comment with its remote counterpart, matched by selection. A WebException
 * stops the remaining steps and makes the command report false.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to save comments entered in the BIP plugin 
    /// </summary>
    [Serializable]
    public class CrCommandSaveBIPComments : CrCommandBIPCommentsBase
    {
        #region Member Functions

        /// <see cref="CoCommandBase" />
        public CrCommandSaveBIPComments(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <see cref="CoCommandBase" />
        public CrCommandSaveBIPComments(CoCommandBase iCommand)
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
            Init(CoSharedConstants.COMMAND_SAVE_COMMENTS_BIP, 0, CoLanguageOptions.GetLocalizedText("cmd.SaveCommentsBIP", "Save BIP Comments", Array.Empty<object>()));
        }

        /// <see cref="CoCommandBase" />
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;

            Visible = true;
            Enabled = true;
            IsForcingExecution = true;
            ForceUpdateCommandState = true;
            IsSyncComments = true;
        }

        /// <see cref="CrCommandSaveBIPComments" />
        protected override bool ExecuteCommand()
        {
            // Assumes CommandContext has a first view, as the base enables the command only when
            // one exists.
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            if (crModelApplication == null)
            {                
                return false;
            }

            CrDocumentInfo documentInfo = crModelApplication.DocumentInfo;

            if (documentInfo == null)
            {
                return false;
            }

            // Uses the commentary service of the BOE system the session reports as active.
            ICommentaryBoeService commentaryService = CrSession.Instance.BoeHandler.GetBoeCommentaryService(CrSession.Instance.BoeHandler.GetActiveBoeSystem());

            CrDataProviderManager dataProviderManager = crModelApplication.DataProviderManager;

            try
            {
                // Collects the comments sent for creation across all providers so that their
                // remote counterparts can be found after the loop.
                List<ICrCommentLocal> createdComments = new List<ICrCommentLocal>();

                for(int i=0 ; i < dataProviderManager.Count; ++i)
                {
                    var dataProvider = dataProviderManager.GetDataProviderByIndex(i);

                    var deletedComments = dataProvider.Comments.DeletedComments;
                    // A null DeletedComments list skips deletion for this provider.
                    if(deletedComments != null)
                    {
                        CoLogger.Write("Delete " + deletedComments.Count + " comments from BIP that were deleted locally", CoLogger.Severity.Verbose);

                        // ToList hands the service a separate list, so clearing DeletedComments
                        // afterwards does not alter what was passed.
                        commentaryService.DeleteComments(deletedComments.ToList(), documentInfo);

                        if (deletedComments.Count > 0)
                        {
                            dataProvider.RaiseRedisplayNecessary();
                        }

                        // Cleared only after DeleteComments returns, so the same deletions are not
                        // sent again on the next save; if the call throws, the list is kept.
                        deletedComments.Clear();
                    }
                }

                // Read after all deletions, so the existence check below compares against the
                // server's comments as they stand after the deletes.
                List<ICrCommentBoe> boeComments = commentaryService.ReadComments(documentInfo, dataProviderManager);

                for (int i = 0; i < dataProviderManager.Count; ++i)
                {
                    var dataProvider = dataProviderManager.GetDataProviderByIndex(i);

                    // Every entry is cast to ICrCommentLocal; elements must implement it.
                    List<ICrCommentLocal> allComments = dataProvider.Comments.ConvertAll(x => (ICrCommentLocal)x);

                    // comments with a different DocumentID need to be created again (i.e. comments were copied from a different document)
                    var docIDWrongCommentsBoe = allComments.OfType<ICrCommentBoe>().Where(c => !c.DocumentID.Equals(documentInfo.Guid)).ToList();
                    CoLogger.Write("Found " + docIDWrongCommentsBoe.Count + " with different workbook GUID -> create them again", CoLogger.Severity.Verbose);

                    // A plain local comment is created only when no remote comment has the same
                    // selection. For example, a local note on a selection that already has a
                    // remote comment is not sent again.
                    var commentsToCreate = allComments
                        .Where(c => !(c is ICrCommentBoe) && !boeComments.Exists(boeComment => boeComment.HasSameSelection(c)))
                        .ToList();
                    CoLogger.Write("Found " + commentsToCreate.Count + " local comments to create", CoLogger.Severity.Verbose);
                    // Foreign-document comments are appended after the log line, so the logged
                    // count covers only the plain local comments.
                    commentsToCreate.AddRange(docIDWrongCommentsBoe);
                    // Called even when the list is empty.
                    commentaryService.CreateComments(commentsToCreate, documentInfo);

                    if (commentsToCreate.Count > 0)
                    {
                        dataProvider.RaiseRedisplayNecessary();
                    }
                    createdComments.AddRange(commentsToCreate);

                    // only new comments are processed on the backend, the existing ones have to be taken care of by the application
                    List<ICrCommentBoe> commentsToUpdate = allComments.OfType<ICrCommentBoe>().ToList().Where(c => c.Modified && c.DocumentID.Equals(documentInfo.Guid)).ToList();
                    CoLogger.Write("Found " + commentsToUpdate.Count + " local comments to update", CoLogger.Severity.Verbose);
                    commentaryService.UpdateComments(commentsToUpdate, documentInfo);

                    if (commentsToUpdate.Count > 0)
                    {
                        dataProvider.RaiseRedisplayNecessary();
                    }
                }

                // only created comments are returned by the backend system, so we have to make up for it
                if (createdComments.Count > 0)
                {
                    CoLogger.Write("Workaround: read all comments of document to assign the IDs of newly created comments", CoLogger.Severity.Verbose);
                    List<ICrCommentBoe> remoteBOEComments = commentaryService.ReadComments(documentInfo, dataProviderManager);

                    // Each created comment is replaced by the first remote comment with the same
                    // selection, so the local list carries the remote object and its ID.
                    foreach (ICrCommentLocal comment in createdComments)
                    {
                        // Find may return null when no remote comment has the same selection; the
                        // local comment is then kept.
                        ICrCommentBoe remoteComment = remoteBOEComments.Find(c => c.HasSameSelection(comment));
                        // A created comment whose data provider has no comment list is also left
                        // untouched.
                        if (remoteComment != null && comment.DataProvider.Comments != null)
                        {
                            comment.DataProvider.Comments.Remove(comment);
                            comment.DataProvider.Comments.Add(remoteComment);
                        }
                    }
                }
            }
            catch (System.Net.WebException exc)
            {
                CoLogger.Write(exc, CoLogger.Severity.Error);
                // Unlike loading, a network failure makes the save report false. Deletions or
                // creations already sent are not rolled back.
                return false;
            }               

            return true;
        }
        #endregion Member Functions
    }
}
