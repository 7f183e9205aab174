/*
 * A header row or column of a section, as created and returned by ICrSectionIII. It gives its
 * cells as an array and its CrHeaderState.
 */
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public interface ICrHeaderLine
          : ICrLine,
          ICoDebugSupport
    {
        ICrGridCell[] getCells();

        CrHeaderState getHeaderState();


    }
}
