/*
 * One row or column of a grid matrix, as returned by getRow and getColumn. It carries a type, a
 * key, a tuple index and a selectable flag.
 */
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.matrix
{
    public interface ICrLine
        : ICoDebugSupport
    {
        bool IsSelectable
        { get; set; }

        int TupleIndex
        { get; set; }

        CrLineType Type
        { get; set; }

        string Key
        { get; set; }
    }
}
