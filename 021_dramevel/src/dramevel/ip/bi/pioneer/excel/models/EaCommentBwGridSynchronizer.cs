/*
 * Pushes the comments found inside the grid's worksheet area into the document application
 * assigned to the data provider, then reconciles the provider's comment list with what the sheet
 * shows. UpdateCommentsFromGrid first runs the prolog, which clears the changed-document map and
 * marks every BW comment unprocessed. It then maps each in-grid worksheet comment to a grid cell
 * and either rewrites the cell's existing document through UpdateComment or creates one through
 * CreateComment, marking the list entry processed. Both paths record document ids, so a second
 * sheet cell that resolves to the same document within one run gets a conflict warning instead of
 * a second write. RemoveComments runs last and deletes the documents of entries left unprocessed.
 */
namespace dramevel.ip.bi.pioneer.excel.models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using dramevel.ip.bi.bics.dataaccess.consumer.documents;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.commands;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid.matrix;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.excel.main;
    using dramevel.ip.bi.pioneer.excel.utils;
    using dramevel.ip.bi.pioneer.excel.xl;

    public class EaCommentBwGridSynchronizer: EaCommentGridSynchronizer
    {
        /// <summary>
        /// Holds a worksheet column and row; the code here only tests whether a document id has an
        /// entry, and the stored address is not read back.
        /// </summary>
        private struct CellAddress
        {
            private int _column;
            private int _row;

            public CellAddress(int iColumn, int iRow)
            {
                _column = iColumn;
                _row = iRow;
            }
        }

        private EaItemGrid _eaItemGrid;
        /// <summary>
        /// Document ids written during the current UpdateCommentsFromGrid run, keyed to the sheet
        /// cell that wrote them; cleared by the prolog, so conflicts are only detected within a
        /// single run.
        /// </summary>
        private Dictionary<int, CellAddress> _changedDocumentIds = new Dictionary<int, CellAddress>();

        public EaCommentBwGridSynchronizer(EaRange iRange, bool iKeepFormattedValues, ICrDataProvider iDataProvider, EaItemGrid iItemGrid) : base(iRange, iKeepFormattedValues, iDataProvider, iItemGrid.Grid)
        {
            _eaItemGrid = iItemGrid;
        }

        public override void UpdateCommentsFromGrid(bool iCheckEditMode)
        {
            // Leaves comments and state untouched when the query view is not ready, including the
            // processed flags.
            if (!mDataProvider.IsQueryViewReady())
                return;

            if (iCheckEditMode)
                ShowMessageInEditMode();

            UpdateCommentsFromGrid_Prolog();

            // When this is null, every in-grid worksheet comment is deleted from the sheet, with
            // the error message shown once per run via the flag below.
            IDocumentApplication lDocumentApplication = CrDocumentApplicationService.TryGetAssignedDocumentApplication(mDataProvider);

            var lWarnedAboutMissingDocApp = false;

            foreach (var lComment in CommentsInWorkSheet())
            {
                if (IsCommentInGrid(lComment))
                {
                    if (lDocumentApplication == null)
                    {
                        if (!lWarnedAboutMissingDocApp)
                        {
                            lWarnedAboutMissingDocApp = true;
                            string msg = CoLanguageOptions.GetLocalizedText("msg.MissingDocApp", "Document Store not set. Comments are removed.");
                            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, msg));
                        }

                        lComment.Delete();
                        continue;
                    }

                    var lRange = mRange.P;
                    // Converts the sheet cell into offsets from the range's top-left cell, e.g. a
                    // comment at row 12, column 5 with the range starting at row 10, column 3
                    // gives row 2, column 2.
                    var lRow = lComment.ParentCell.Row - lRange.Row;
                    var lColumn = lComment.ParentCell.Column - lRange.Col;
                    // For a dependent item grid, the sheet row is remapped to its matrix row
                    // through the grid container, and the column is shifted past the fixed
                    // columns, because the sheet layout and the grid matrix differ.
                    if (mGrid.ModelItem is EaItemGrid && mGrid.ModelItem.IsDependent)
                    {
                        lRow = ((EaItemGrid)mGrid.ModelItem).GridContainer.GetCellInfo(lRow, (EaItemGrid)mGrid.ModelItem).MatrixRow;
                        lColumn += mGrid.getFixedColumnsCount();
                    }

                    // A row offset of zero or less is skipped without a message, and the comment
                    // is not marked processed.
                    if (lRow <= 0)
                        continue;

                    var lDataCell = mGrid.getCell(lColumn, lRow) as ICrDataCell;

                    // A cell the document application rejects gets a warning naming the cell; the
                    // worksheet comment stays but nothing is stored for it.
                    if (!CrDocumentApplicationService.SupportsDocuments(lDocumentApplication, lDataCell))
                    {
                        var lAddress = lComment.ParentCell.Address;
                        string msg = CoLanguageOptions.GetLocalizedText("msg.NoDocOnCell", "Cell '{0}' does not support comments.", lAddress);
                        EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, msg));
                        continue;
                    }

                    var lIsExistingComment = false;

                    ICrCommentBw lNewComment = null;
                    IRsDataCell lRsDataCell;
                    // HasComment sets lRsDataCell even when it returns false, and that value is
                    // what CreateComment receives in the else branch.
                    if (this.HasComment(lDocumentApplication, lColumn, lRow, out lRsDataCell))
                    {
                        string lOriginalText = null;
                        int lDocumentId = 0;
                        CrDocumentApplicationService.MimeType lOriginalMimeType = default(CrDocumentApplicationService.MimeType);
                        CrDocumentApplicationService.GetDocument(lRsDataCell, out lOriginalText, out lDocumentId, out lOriginalMimeType);

                        // Because of the short-circuit, unchanged text never calls UpdateComment.
                        // lKeepStyles is true only when the text differed and UpdateComment
                        // actually rewrote the document; on a conflict it returns false and
                        // nothing is written.
                        bool lKeepStyles = lComment.Text != lOriginalText &&
                                            this.UpdateComment(lDocumentApplication, lRsDataCell, lDocumentId, lComment.ParentCell, lComment.Text,lOriginalMimeType);

                        // The list entry is found by the comment id derived from the result-set
                        // cell and document id; if none matches, an error is logged and the entry
                        // is not marked processed.
                        var lCommentId = CrDocumentApplicationService.GetCommentId(lRsDataCell, lDocumentId);
                        lNewComment = GetCommentFromList(lCommentId);
                        if (lNewComment == null)
                        {
                            CoLogger.Write(String.Format("Comment {0} in cell {1} cannot be found", lDocumentId, lComment.ParentCell.Address), CoLogger.Severity.Error);
                            continue;
                        }

                        // After a rewrite the document was stored as plain text, so the entry's
                        // mime type is set to match.
                        if (lKeepStyles)
                            lNewComment.MimeType = CrDocumentApplicationService.MimeType.TXT;

                        lIsExistingComment = true;
                    }
                    else
                        lNewComment = this.CreateComment(lDocumentApplication, lRsDataCell, lComment.ParentCell, lComment.Text);

                    // Null only when CreateComment failed to create a document.
                    if (lNewComment != null)
                    {
                        lNewComment.Column = lComment.ParentCell.Column;
                        lNewComment.Row = lComment.ParentCell.Row;
                        lNewComment.Text = lComment.Text;
                        ICrComment lTempNewComment = lNewComment;
                        // A ref argument must have exactly the parameter's type, hence the copy
                        // into an ICrComment variable.
                        FillExcelCommentProperties(lComment, ref lTempNewComment);

                        if (!lIsExistingComment)
                            this.mDataProvider.Comments.Add(lNewComment);

                        // Anything left unprocessed after the loop is treated as deleted by
                        // RemoveComments.
                        lNewComment.Processed = true;
                    }
                }
            }

            // Runs after the loop so that it sees the processed flags of the whole sheet.
            RemoveComments(lDocumentApplication);
        }

        /// <summary>
        /// Does nothing; a comment removed from the sheet is not marked processed in the next
        /// UpdateCommentsFromGrid and is removed there.
        /// </summary>
        public override void DeleteCommentFromGrid(IRange range)
        {
        }

        /// <summary>
        /// Builds a one-cell Excel range on the grid's sheet. EaCell takes the row first, while the
        /// grid getCell calls take the column first.
        /// </summary>
        private IRange GetRange(int row, int column)
        {
            var cell = new EaCell(row, column) { PioneerSheetId = _eaItemGrid.EaRange.PioneerSheetId };
            var r = new EaRange(cell, cell.Clone());

            return r.GetXlRange();
        }

        /// <summary>
        /// Entries still unprocessed are deleted from the document store. The exception is a
        /// document written this run under another cell: it gets a conflict warning and is kept.
        /// </summary>
        private void RemoveComments(IDocumentApplication iDocumentApplication)
        {
            var lRemovedIds = new HashSet<int>();
            foreach (var comment in mDataProvider.Comments.OfType<ICrCommentBw>())
            {
                if (comment.Processed)
                    continue;

                CellAddress lCellAddress;
                if (_changedDocumentIds.TryGetValue(comment.DocumentId, out lCellAddress))
                {
                    ShowOlapConflictWarningMessage(GetRange(comment.Row, comment.Column));
                    continue;
                }

                // Skips further entries whose shared document was already removed in this loop.
                if (lRemovedIds.Contains(comment.DocumentId))
                {
                    continue;
                }

                // Looks up the result-set cells attached to the document, and only the first is
                // removed. If several cells share the document, say three, it is removed once and
                // its id is recorded, so the loop below clears the sheet comments of all three
                // entries and drops them from the list.
                var l = iDocumentApplication.getRsDataCellByIBiResourceId(comment.DocumentId);

                if (l != null && l.size() > 0)
                {
                    iDocumentApplication.removeDocument((IRsDataCell)l.get(0));
                    if (l.size() > 1)
                        lRemovedIds.Add(comment.DocumentId);
                }
                else
                {
                    CoLogger.Write(String.Format("Comment {0} cannot be removed in row {1}, column {2}", comment.DocumentId, comment.Row, comment.Column), CoLogger.Severity.Error);
                }
            }

            // Entries of a shared document may have been marked processed, so they are cleared
            // here by id and not by the final unprocessed sweep.
            foreach (var lDocumentId in lRemovedIds)
            {
                foreach (var iComment in mDataProvider.Comments.FindAll(x =>
                {
                    var lBwComment = x as ICrCommentBw;
                    return lBwComment != null && lBwComment.DocumentId == lDocumentId;
                }))
                {
                    var iCommentBw = iComment as ICrCommentBw;
                    GetRange(iCommentBw.Row, iCommentBw.Column).RemoveComments();
                }

                mDataProvider.Comments.RemoveAll(x =>
                {
                    var lBwComment = x as ICrCommentBw;
                    return lBwComment != null && lBwComment.DocumentId == lDocumentId;
                });
            }
            //RemoveAll: Do it for all not processed
            mDataProvider.Comments.RemoveAll(x =>
            {
                var lBwComment = x as ICrCommentBw;
                return lBwComment != null && !lBwComment.Processed;
            });
        }

        /// <summary>
        /// Returns false and writes nothing when this document was already written this run.
        /// Otherwise it records the id first, warns when the original was not plain text because
        /// the rewrite stores plain text, and overwrites the document.
        /// </summary>
        private bool UpdateComment(IDocumentApplication documentApplication, IRsDataCell rsDataCell, int documentId, IRange currentCell, string updatedText, CrDocumentApplicationService.MimeType originalMimeType)
        {
            CellAddress lCellAddress;
            if (_changedDocumentIds.TryGetValue(documentId, out lCellAddress))
            {
                ShowOlapConflictWarningMessage(currentCell);
                return false;
            }

            if (originalMimeType != CrDocumentApplicationService.MimeType.TXT)
            {
                ShowLosingFormatWarningMessage(currentCell);
            }

            this._changedDocumentIds.Add(documentId, new CellAddress(currentCell.Column, currentCell.Row));
            //Call createDocument to update the document (overwrites existing doc)
            CrDocumentApplicationService.CreateDocument(documentApplication, rsDataCell, updatedText);
            return true;
        }

        /// <summary>
        /// A negative document id means creation failed: the failure is logged and null is
        /// returned. If the new id was already recorded this run, a conflict warning is shown but
        /// the comment is still returned, and the id is not added again because Dictionary.Add
        /// throws on a duplicate key.
        /// </summary>
        private ICrCommentBw CreateComment(IDocumentApplication documentApplication, IRsDataCell rsDataCell, IRange currentCell, string newText)
        {
            int lDocId = CrDocumentApplicationService.CreateDocument(documentApplication, rsDataCell, newText);
            if (lDocId < 0)
            {
                CoLogger.Write("BICS cannot create comment for cell " + currentCell.Address, CoLogger.Severity.Error);
                return null;
            }

            CellAddress lCellAddress;
            if (_changedDocumentIds.TryGetValue(lDocId, out lCellAddress))
            {
                this.ShowOlapConflictWarningMessage(currentCell);
            }
            else
            {
                this._changedDocumentIds.Add(lDocId, new CellAddress(currentCell.Column, currentCell.Row));
            }

            var lCommentId = CrDocumentApplicationService.GetCommentId(rsDataCell, lDocId);

            return new CrCommentBw(mDataProvider, lDocId, lCommentId);
        }

        private void ShowOlapConflictWarningMessage(IRange cell)
        {
            string msg = CoLanguageOptions.GetLocalizedText("msg.CommentConflict", "Comment of cell '{0}' conflicts with another comment of the same OLAP cell.", cell.Address);
            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, msg));
        }

        private void ShowLosingFormatWarningMessage(IRange cell)
        {
            string msg = CoLanguageOptions.GetLocalizedText("msg.CommentLosingFormat", "The comment of cell '{0}' was changed to plain text. Any former text formatting will be lost when saving comments.", cell.Address);
            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, msg));
        }

        /// <summary>
        /// Returns false with a null cell when the grid cell is not a data cell. Otherwise it
        /// reports whether the document application holds a document for the cell.
        /// </summary>
        private bool HasComment(IDocumentApplication iDocumentApplication, int iGridColumn, int iGridRow, out IRsDataCell oRsDataCell)
        {
            var dataCell = mGrid.getCell(iGridColumn, iGridRow) as ICrDataCell;
            oRsDataCell = dataCell?.RsDataCell;

            return oRsDataCell != null && iDocumentApplication.hasDocument(oRsDataCell);
        }

        /// <summary>
        /// Returns the first BW comment whose Id matches, or null.
        /// </summary>
        private ICrCommentBw GetCommentFromList(string iId)
        {
            return mDataProvider.Comments.OfType<ICrCommentBw>().FirstOrDefault(x => x.Id == iId);
        }

        /// <summary>
        /// Must run before the worksheet loop: it clears the per-run conflict map and marks every
        /// BW comment unprocessed, so that RemoveComments can tell what the sheet still shows.
        /// </summary>
        private void UpdateCommentsFromGrid_Prolog()
        {
            this._changedDocumentIds.Clear();
            foreach (var comment in mDataProvider.Comments.OfType<ICrCommentBw>())
            {
                comment.Processed = false;
            }
        }
    }
}
