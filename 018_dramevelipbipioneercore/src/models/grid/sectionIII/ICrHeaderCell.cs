using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public interface ICrHeaderCell
        : ICrGridCell
    {
        /// <summary>
        /// This TitleState is declared here again, not inherited, so a header cell is not an
        /// ICrTitleCell.
        /// </summary>
        CrTitleState TitleState
        { get; set; }

        /// <summary>
        /// Through the momentum the cell reaches title states for all columns or rows and the axis
        /// info.
        /// </summary>
        ICrSectionIMomentum Momentum
        { get; set; }

        CrParallelSpan ParallelSpan
        { get; set; }

        IRsAxis RsAxis
        { get; set; }

        IRsAxisTuple Tuple
        { get; set; }

        int TupleIndex
        { get; set; }

        bool HasDataInputContent
        { get; set; }

        /// <summary>
        /// Is the cell part of a 'New Line' tuple.
        /// </summary>
        bool IsNewLineCell
        { get; set; }
        
    }
}
