using System;

using java;

using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
/// <summary>
///     * Class to treat a level of a hierarchy.
/// </summary>
    public sealed class ProviderDtLevel : java.lang.Object, IProviderDtLevel
    {
        /// <summary>
        ///     * metadata table row
        /// </summary>
        private IRfcTableRow metaData;

        internal ProviderDtLevel(IRfcTableRow metaData)
        {
            this.metaData = metaData;
        }

        /// <summary>
        ///   * @see dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel#getLevelNumber()
        /// </summary>
        public int getLevelNumber()
        {
            // Read from the LEVEL column of the metadata row, which is kept by reference and read
            // on each call.
            return metaData.getInt("LEVEL");
        }

        /// <summary>
        ///   * @see
        ///   * dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel#getLevelText()
        /// </summary>
        public string getLevelText()
        {
            // Read from the TEXT column of the same row.
            return metaData.getString("TEXT");
        }
    }
}
