/*
 * A matrix that also reports a vertical section offset as an integer.
 */
namespace dramevel.ip.bi.pioneer.core.models.grid.matrix
{
    public interface ICrBlockMergeMatrix
         : ICrMatrix
    {
        int getSectionVOffset();
    }
}
