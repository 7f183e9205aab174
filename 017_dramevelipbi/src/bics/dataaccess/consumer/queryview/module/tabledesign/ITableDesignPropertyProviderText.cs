/*
 * Supplies text and comment properties. ITableDesignSemanticPoint inherits both getters and
 * declares setText and setComment alongside them.
 */
using System;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    public interface ITableDesignPropertyProviderText {

        ITableDesignProperty /*<String, ? extends ITableDesignOperationPoint<String>>*/ getTextProperties();

        ITableDesignProperty /*<String, ? extends ITableDesignOperationPoint<String>>*/ getCommentProperties();
    }
}
