using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    /**
     * Definition: Generic object containing information about the context of a TableDesignSemanticAddress
     */
    public interface ITableDesignContext {

        /// <summary>
        /// The elements together describe which part of the result an address refers to.
        /// </summary>
        java.util.List /*<ITableDesignContextElement>*/ getContextElements();

    }
}
