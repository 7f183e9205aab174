/*
 * A grid section that, besides the common matrix members, returns its title cells as a
 * two-dimensional array.
 */
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    public interface ICrSectionI
        : ICrMatrix, ICoDebugSupport
    {
        ICrGridCell[,] getTitleMatrix();
    }
}
