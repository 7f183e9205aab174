using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.powerpoint.serializing
{
    /// <summary>
    /// Container used in the serializing process to avoid resterializing of parts that are required in multiple locations
    /// </summary>
    public class PaDocumentItemData
    {
        #region Attributes
        /// <summary> CrModelItemDataProvider </summary>
        private ICrDataProvider mDpModel = null;

        /// <summary> the model key in powerpoint</summary>
        private string mKeyPpt = null;

        /// <summary> the model key </summary>
        private string mKey = null;
        #endregion

        #region Accessors

        /// <summary>
        ///   CrModelItemDataProvider
        /// </summary>
        public ICrDataProvider DpModel
        {
            get
            {
                return this.mDpModel;
            }
        }

        /// <summary>
        ///   the model key of the outline design item
        /// </summary>
        public string Key
        {
            get
            {
                return this.mKey;
            }
        }

        /// <summary>
        ///   the model key of the outline design item in powerpoint shape
        /// </summary>
        public string KeyPpt
        {
            get
            {
                return this.mKeyPpt;
            }
        }
        #endregion

        /// <summary>
        /// Initiating attached objects
        /// </summary>
        /// <param name="iDpModel">CrModelItemDataProvider</param>
        /// <param name="iKeyPpt">ID of the powerpoint shape</param>
        /// <param name="iKey">Neutral shape key to map powerpoint shape to pioneer components</param>
        public PaDocumentItemData(ICrDataProvider iDpModel, string iKeyPpt, string iKey)
        {
            // The values are stored as given and never changed afterwards, because the class
            // exposes only getters.
            this.mDpModel = iDpModel;
            this.mKeyPpt = iKeyPpt;
            this.mKey = iKey;
        }
    }
}
