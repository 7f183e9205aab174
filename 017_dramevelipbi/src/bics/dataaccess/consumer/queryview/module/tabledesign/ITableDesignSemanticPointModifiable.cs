using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    /// <summary>
    /// An editable point that also tracks the edits applied to it.
    /// </summary>
    public interface ITableDesignSemanticPointModifiable : ITableDesignCell, ITableDesignSemanticPoint {

        // The point's style properties, as both the cell and the style provider declare them.
        new ITableDesignProperty getStyleProperties();

        /// <summary>
        /// Check this before calling getTwin.
        /// </summary>
        bool hasTwinCoordinate();

		ITableDesignSemanticPointModifiable getTwin();

        ITableDesignSemanticPoint getSemanticPoint();

        /// <summary>
        /// Tells whether spanning is to be ignored for this point.
        /// </summary>
        bool ignoreSpan();
    }
}
