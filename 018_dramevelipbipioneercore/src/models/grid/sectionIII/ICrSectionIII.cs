/*
 * The header section of the grid. It exposes its momentum and axis info, creates a header line for
 * a given result-set tuple and index, returns lines by index, and can rebuild its matrix with
 * reinitMatrix.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.axis;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public interface ICrSectionIII
       : ICrMatrix, ICoDebugSupport
    {
        ICrSectionIMomentum getMomentum();

        CrAxisDynamicAttributesInfo getAxisInfo();

        ICrHeaderLine createNewLine(IRsAxisTuple tuple, int tupleIndex);

        ICrHeaderLine getLine(int index);

        void reinitMatrix();


    }
}
