/*
 * Base for classes that keep Excel cell comments in step with a data grid over a given range. It
 * holds the range, a flag for keeping formatted text, the data provider and the grid, all set by
 * the constructor. Helpers let subclasses list the sheet's comments, test whether a comment sits
 * inside the range, and copy a comment's geometry and visibility into an ICrComment. Subclasses
 * decide how comments are updated from the grid and deleted from it.
 */
using DrameVel.Cof.Framework.Extensions.Excel;

using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

using System;


namespace dramevel.ip.bi.pioneer.excel.models
{
    public abstract class EaCommentGridSynchronizer
    {
        protected EaRange mRange;
        private bool mKeepFormattedValues;
        protected ICrDataProvider mDataProvider;
        protected ICrGrid mGrid;

        public EaRange EaRange { get { return mRange; } set { mRange = value; } }

        public EaCommentGridSynchronizer(EaRange iRange, bool iKeepFormattedValues, ICrDataProvider iDataProvider, ICrGrid iGrid)
        {
            mRange = iRange;
            mKeepFormattedValues = iKeepFormattedValues;
            mDataProvider = iDataProvider;
            mGrid = iGrid;
        }


        /// <summary>
        /// Only adds a non-blocking warning to the messenger, and only while Excel is in edit mode;
        /// nothing is cancelled.
        /// </summary>
        protected void ShowMessageInEditMode()
        {
            if (LoaderGlobals.ExcelApplication.IsExcelInEditMode())
            {
                string warning = CoLanguageOptions.GetLocalizedText("msg.CommentsEditMode", "Excel is in edit mode. This might result in loss of comments. Therefore leave the commented cell before saving.");
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, warning), null);
            }
        }


        protected IComment[] CommentsInWorkSheet()
        {
            // Returns null when the range has no Excel range or that range has no worksheet.
            return mRange.GetXlRange()?.Worksheet?.Comments;
        }


        protected bool IsCommentInGrid(IComment iComment)
        {
            // Contains takes the column first, then the row.
            return mRange.Contains(iComment.ParentCell.Column, iComment.ParentCell.Row);
        }


        /// <summary>
        /// The left offset is measured from the parent cell's right edge and the top offset from
        /// its top edge. For example, shape left 200 with cell left 100 and width 64 gives 36.
        /// Formatted text is copied only when the flag passed to the constructor is set.
        /// </summary>
        protected void FillExcelCommentProperties(IComment iExcelComment, ref ICrComment cCrComment)
        {
            cCrComment.ShapeHeight = iExcelComment.Shape.Height;
            cCrComment.ShapeWidth = iExcelComment.Shape.Width;
            cCrComment.Visible = iExcelComment.Visible;
            cCrComment.ShapeRelativeLeftPosition = iExcelComment.Shape.Left - float.Parse(iExcelComment.ParentCell.Left.ToString()) - float.Parse(iExcelComment.ParentCell.Width.ToString());
            cCrComment.ShapeRelativeTopPosition = iExcelComment.Shape.Top - float.Parse(iExcelComment.ParentCell.Top.ToString());

            if (mKeepFormattedValues)
            {
                cCrComment.FormattedText = iExcelComment.FormattedText;
            }
        }

        /// <summary>
        /// Subclasses define how comments are refreshed from the grid; iCheckEditMode suggests that
        /// they call ShowMessageInEditMode.
        /// </summary>
        public abstract void UpdateCommentsFromGrid(bool iCheckEditMode);

        public abstract void DeleteCommentFromGrid(IRange range);
    }
}
