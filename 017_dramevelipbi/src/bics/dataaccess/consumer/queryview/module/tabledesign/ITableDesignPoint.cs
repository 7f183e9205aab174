/*
 * Binds a modifiable semantic point to the IMxGridCell that getBaseCell returns.
 */
using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignPoint : ITableDesignSemanticPointModifiable {

        IMxGridCell getBaseCell();

        /// <summary>
        /// The base interface also declares getTwin, with a different return type, so an
        /// implementer must supply both, at least one of them explicitly.
        /// </summary>
        ITableDesignPoint getTwin();
    }
}
