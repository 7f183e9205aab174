/*
 * Synchronises worksheet comments inside the grid with the data provider's local and BOE comment
 * list, matching comments by cell selection rather than by stored documents. CommentsVisible maps
 * grid-relative points to the shown comment and the row and column positions of its OLAP cell.
 * UpdateCommentsFromGrid resets the round-trip flags and copies the map, then passes each in-grid
 * sheet comment to BackUpComment, which takes its point out of the copy and either updates the
 * known comment or creates a new one. Points left in the copy had no sheet comment and are removed
 * by RemoveLeftOverComments. Changes to an OLAP cell that appears at more than one grid position
 * raise a redisplay.
 */
namespace dramevel.ip.bi.pioneer.excel.models
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.core.commands;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.excel.utils;
    using dramevel.ip.bi.pioneer.excel.xl;

    public class EaCommentLocalAndBoeGridSynchronizer : EaCommentGridSynchronizer
    {
        /// <summary>
        /// Keys are Point(column offset, row offset) from the range's top-left cell, not remapped
        /// for dependent grids; DeleteCommentFromGrid and BackUpComment rely on that form.
        /// </summary>
        public Dictionary<Point, CommentOccurrence> CommentsVisible { get; set; }

        public EaCommentLocalAndBoeGridSynchronizer(EaRange iRange, bool iKeepFormattedValues, ICrDataProvider iDataProvider, ICrGrid iGrid) : base(iRange, iKeepFormattedValues, iDataProvider, iGrid)
        {
            CommentsVisible = new Dictionary<Point, CommentOccurrence>();
        }

        public override void UpdateCommentsFromGrid(bool iCheckEditMode)
        {
            if (!mDataProvider.IsQueryViewReady())
              return;

            if (iCheckEditMode)
              ShowMessageInEditMode();

            // Must happen before the copy: the copy holds the same CommentOccurrence objects, so
            // flags set through it are also seen in CommentsVisible.
            foreach (var line in CommentsVisible)
            {
                line.Value.ProcessedInRoundtrip = false;
            }

            // Working list: each sheet comment removes its point, and whatever remains had no
            // comment on the sheet this run.
            var LocalCommentsVisible = new Dictionary<Point, CommentOccurrence>(CommentsVisible);

            foreach (var lComment in CommentsInWorkSheet())
            {
                if (IsCommentInGrid(lComment))
                {
                    this.BackUpComment(lComment, new Point((lComment.ParentCell.Column - EaRange.P.Col), (lComment.ParentCell.Row - EaRange.P.Row)), LocalCommentsVisible);
                }
            }

            RemoveLeftOverComments(LocalCommentsVisible);
        }

        public override void DeleteCommentFromGrid(IRange range)
        {
            //Comment is removed from worksheet at this point
            //Try to find corresponding comment in datacontext and delete it.
            //Before we need to fill the temporaryComment so it can be compared with
            //comments in the datacontext.
            var lRange = this.mRange.P;
            var lRow = range.Row - lRange.Row;
            var lColumn = range.Column - lRange.Col;
            var lGridRow = lRow;
            var lGridColumn = lColumn;
            if (mGrid.ModelItem is EaItemGrid && mGrid.ModelItem.IsDependent)
            {
                lGridRow = ((EaItemGrid)mGrid.ModelItem).GridContainer.GetCellInfo(lRow, (EaItemGrid)mGrid.ModelItem).MatrixRow;
                lGridColumn += mGrid.getFixedColumnsCount();
            }

            // When the grid cell is not a data cell the selection stays unfilled, and the search
            // below compares against that empty selection.
            var temporaryComment = new CrCommentLocal(mDataProvider);

            ICrDataCell lDataCell = mGrid.getCell(lGridColumn, lGridRow) as ICrDataCell;
            if (lDataCell != null)
            {
                temporaryComment.FillSelectionFromRsDataCell(lDataCell.RsDataCell);
                temporaryComment.FillFromFreeAxis();
            }

            // Casts every list entry to ICrCommentLocal and takes the first entry with the same
            // selection.
            var existingComment =
                mDataProvider.Comments.ConvertAll(x => (ICrCommentLocal)x).Find(
                x => x.HasSameSelection(temporaryComment));

            if (existingComment != null)
            {
                this.mDataProvider.Comments.Remove(existingComment);
            }

            // Uses the unmapped offsets, matching how CommentsVisible keys are built.
            CommentsVisible.Remove(new Point(lColumn, lRow));
        }

        private void BackUpComment(IComment iComment, Point iPoint, Dictionary<Point, CommentOccurrence> cCopyCommentsVisibleForRemove)
        {
            ICrComment lNewComment = null;
            CommentOccurrence lOldComment = null;
            if (cCopyCommentsVisibleForRemove.TryGetValue(iPoint, out lOldComment))
            {
                cCopyCommentsVisibleForRemove.Remove(iPoint);
                // An occurrence already handled in this round trip is left as it is.
                if (!lOldComment.ProcessedInRoundtrip)
                {
                    // OLAP cell has multiple comments. Change all comments.
                    if (lOldComment.ColIndexes.AllIndexes.Count > 1 || lOldComment.RowIndexes.AllIndexes.Count > 1)
                    {
                        // With several positions for one OLAP cell, unchanged text leaves the
                        // comment and its flag alone, so no redisplay is raised.
                        if (lOldComment.Comment.Text != iComment.Text)
                        {
                            lOldComment.ProcessedInRoundtrip = true;
                            lNewComment = lOldComment.Comment;
                            lNewComment.Text = iComment.Text;
                            FillExcelCommentProperties(iComment, ref lNewComment);
                            // Raises a redisplay so the other grid positions of the same OLAP cell
                            // show the new text.
                            if (lOldComment.RowIndexes.AllIndexes.Count > 1 || lOldComment.ColIndexes.AllIndexes.Count > 1)
                                mGrid.ModelItem.DataProvider.RaiseRedisplayNecessary();
                        }
                    }
                    // OLAP cell has only ONE comment. Change comment.
                    else
                    {
                        // A single-position comment is always overwritten with the sheet's text
                        // and properties.
                        lOldComment.ProcessedInRoundtrip = true;
                        lNewComment = lOldComment.Comment;
                        lNewComment.Text = iComment.Text;
                        FillExcelCommentProperties(iComment, ref lNewComment);
                    }
                }
            }
            else
            {
                // New point: the same offset and dependent-grid remapping as in
                // DeleteCommentFromGrid is applied before the grid lookup.
                var lRow = iComment.ParentCell.Row - mRange.P.Row;
                var lColumn = iComment.ParentCell.Column - mRange.P.Col;
                if (mGrid.ModelItem is EaItemGrid && mGrid.ModelItem.IsDependent)
                {
                    lRow = ((EaItemGrid)mGrid.ModelItem).GridContainer.GetCellInfo(lRow, (EaItemGrid)mGrid.ModelItem).MatrixRow;
                    lColumn += mGrid.getFixedColumnsCount();
                }

                if (lRow > 0)
                {
                    var lDataCell = mGrid.getCell(lColumn, lRow) as ICrDataCell;
                    if (lDataCell != null && lDataCell.RsDataCell != null)
                    {
                        // The comment is only added when no entry with the same selection already
                        // exists; it is still created and filled either way.
                        lNewComment = CreateComment(lColumn, lRow, iComment.Text);
                        FillExcelCommentProperties(iComment, ref lNewComment);
                        //Because of case differences in GetSelection() we have to check with CommentAlreadyContained
                        if(!CommentAlreadyContained(mDataProvider.Comments,lNewComment))
                            mDataProvider.Comments.Add(lNewComment);

                        // If changed comment belongs to a merged cell then redraw grid
                        CrResultSetCache.TupleCacheValue iRowIndices = null;
                        CrResultSetCache.TupleCacheValue iColIndices = null;
                        // More than one occurrence of the result-set cell in the cache means the
                        // comment shows at several positions, so the grid is redrawn.
                        if (mDataProvider.CrQueryView.GetCreateResultSetCache().GetOccurencesOfDataCell(lDataCell.RsDataCell, out iRowIndices, out iColIndices) > 1)
                            mGrid.ModelItem.DataProvider.RaiseRedisplayNecessary();
                    }
                }
            }
            // Applies to a comment just updated or created: a BOE comment that is back on the
            // sheet must not stay in the deleted list.
            var lCommentBoE = lNewComment as ICrCommentBoe;
            if (lCommentBoE != null)
            {
                //If comment was just deleted in ExcelLive and just reinserted again, then it was put into DeletedComments and TemporaryComments
                //We have to put it out of there now
                if (mDataProvider.Comments.DeletedComments != null)
                    mDataProvider.Comments.DeletedComments.Remove(lCommentBoE);
            }
        }

        /// <summary>
        /// Removes each comment whose point had no sheet comment, unless it was processed or is no
        /// longer in the list. The map entry is dropped with it, and a redisplay is raised when the
        /// OLAP cell appeared at several positions.
        /// </summary>
        private void RemoveLeftOverComments(Dictionary<Point, CommentOccurrence> cCopyCommentsVisibleForRemove)
        {
            foreach (var lOldComment in cCopyCommentsVisibleForRemove)
            {
                if (!lOldComment.Value.ProcessedInRoundtrip && this.mDataProvider.Comments.Contains(lOldComment.Value.Comment))
                {
                    this.mDataProvider.Comments.Remove(lOldComment.Value.Comment);
                    CommentsVisible.Remove(lOldComment.Key);
                    if (lOldComment.Value.RowIndexes.AllIndexes.Count > 1 || lOldComment.Value.ColIndexes.AllIndexes.Count > 1)
                        mGrid.ModelItem.DataProvider.RaiseRedisplayNecessary();
                }
            }
        }

        /// <summary>
        /// Casts every list entry to ICrCommentLocal and reports whether any has the same selection
        /// as the given comment.
        /// </summary>
        protected bool CommentAlreadyContained(List<ICrComment> iCommentList, ICrComment iComment)
        {
            var lComment = iComment as ICrCommentLocal;
            return iCommentList.ConvertAll(x=>(ICrCommentLocal)x).Find(x=>x.HasSameSelection(lComment)) != null;
        }

        /// <summary>
        /// Expects a data cell at the position; BackUpComment checks the cell and its result-set
        /// cell before calling this.
        /// </summary>
        private ICrComment CreateComment(int iGridColumn, int iGridRow, string iText)
        {
            var lNewComment = new CrCommentLocal(mDataProvider);

            ICrDataCell lDataCell = mGrid.getCell(iGridColumn, iGridRow) as ICrDataCell;
            lNewComment.FillSelectionFromRsDataCell(lDataCell.RsDataCell);
            lNewComment.FillFromFreeAxis();
            lNewComment.Text = iText;

            return lNewComment;
        }

        /// <summary>
        /// One shown comment with the row and column positions of its OLAP cell; a count above one
        /// in either means the comment is shared by several grid positions.
        /// </summary>
        public class CommentOccurrence
        {
            public ICrComment Comment { get; set; }
            public CrResultSetCache.TupleCacheValue RowIndexes { get; set; }
            public CrResultSetCache.TupleCacheValue ColIndexes { get; set; }
            public bool ProcessedInRoundtrip { get; set; }
        }
    }
}
