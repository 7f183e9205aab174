/*
 * Decides whether a query view runs on one particular connection implementation. It walks from the
 * view's system description to its connection object and compares that object's full runtime type
 * name with a fixed name.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models
{
    public static class CrQueryViewHelper
    {
        public static bool IsBasedOnHanaConnection(IQueryView iQueryView)
        {
            Object connectionContainerContent = iQueryView
                .getSystemDescription()
                .getConnectionContainer()
                .getConnection();

            return "dramevel.ip.bi.bics.service.connection.bae.impl.BAEConnection".Equals(connectionContainerContent.GetType().FullName);
        }
    }
}
