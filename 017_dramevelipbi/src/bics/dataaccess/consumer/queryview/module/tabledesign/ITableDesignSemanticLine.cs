/*
 * A semantic line that can be given an extent, have lines added next to it, or be turned into a
 * point on its own or by merging it with another line.
 */
using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignSemanticLine : ITableDesignSemanticAddress {

        /// <summary>
        /// Returns the line operation type, whose getAddress in turn gives back a semantic line.
        /// </summary>
        ITableDesignOperationLine /*<Integer>*/ setExtent(int i);

        ITableDesignOperationAddLine addLine(TdPosition tp);

        bool allowsAddingLines();
        
        TdLineAddressType getLineAddressType();

        bool allowsConversionToPoint();

        ITableDesignSemanticPoint toPoint();

        java.util.Set /*<Integer>*/ getLineLocations();

        /// <summary>
        /// Merging two lines yields a point, the same result type that getPoint returns on the
        /// address manager when given two lines.
        /// </summary>
        ITableDesignSemanticPoint merge(ITableDesignSemanticLine itdsl);
    }
}
