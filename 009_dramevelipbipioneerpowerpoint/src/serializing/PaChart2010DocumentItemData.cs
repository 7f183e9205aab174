using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.powerpoint.serializing
{
    /// <summary>
    /// Holds additional info for Chart2010 shapes during serialising process
    /// </summary>
    public class PaChart2010DocumentItemData : PaDocumentItemData
    {
        /// <summary>
        /// Initiating attached objects
        /// </summary>
        /// <param name="iDpModel">CrModelItemDataProvider</param>
        /// <param name="iKeyPpt">ID of the powerpoint shape</param>
        /// <param name="iKey">Neutral shape key to map powerpoint shape to pioneer components</param>
        public PaChart2010DocumentItemData(ICrDataProvider iDpModel, string iKeyPpt, string iKey)
            : base(iDpModel, iKeyPpt, iKey)
        {
        }
    }
}
