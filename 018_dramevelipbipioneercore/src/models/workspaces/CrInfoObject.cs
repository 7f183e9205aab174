using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Class for Infoobjects.
    /// </summary>
    public class CrInfoObject : ICrInfoObject, ICoModel
    {
        /// <summary>
        /// Infoprovider of current info object.
        /// </summary>
        private string mInfoProviderName;

        /// <summary>
        /// Name of info object.
        /// </summary>
        private string mName;

        /// <summary>
        /// ABAP type of info object.
        /// </summary>
        private string mABAPType;

        /// <summary>
        /// Short description of info object.
        /// </summary>
        private string mDescriptionShort;

        /// <summary>
        /// Long description of info object.
        /// </summary>
        private string mDescriptionLong;

        /// <summary>
        /// Initializes a new instance of the CrInfoObject class.
        /// </summary>
        /// <param name="iInfoObject">Infoobject.</param>
        public CrInfoObject(CrWorkspacesRfcProxy.RSBOLAP_S_WSP_IOBJ iInfoObject)
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            // Each instance takes a new session-wide virtual key, so two objects built from the
            // same RFC row still get different keys.
            mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;

            mInfoProviderName = iInfoObject.INFOPROVIDER;
            mName = iInfoObject.INFOOBJECT;
            mABAPType = iInfoObject.IOBJ_TYPE;
            mDescriptionShort = iInfoObject.DESCRIPTION_SHORT;
            mDescriptionLong = iInfoObject.DESCRIPTION_LONG;
        }

        /// <summary>
        /// Gets the name of the InfoProvider.
        /// </summary>
        public string InfoProviderName
        {
            get { return mInfoProviderName; }
        }

        /// <summary>
        /// Gets the name of the info object.
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Gets the ABAP type.
        /// </summary>
        public string ABAPType
        {
            get { return mABAPType; }
        }

        /// <summary>
        /// Gets the short description.
        /// </summary>
        public string DescriptionShort
        {
            get { return mDescriptionShort; }
        }

        /// <summary>
        /// Gets the long description.
        /// </summary>
        public string DescriptionLong
        {
            get { return mDescriptionLong; }
        }

        /// <summary>
        /// Indicate wehter an info object is a measure.
        /// </summary>
        public bool SelectForMeasure
        {
            // Only the exact ABAP type "KYF" counts as a measure; the comparison is case
            // sensitive.
            get { return (ABAPType == "KYF"); }
        }

        /// <summary>
        /// Overriden ToString method, returns the name of the info object. Used for HTML data bindings.
        /// </summary>
        /// <returns>Name of info object.</returns>
        public override string ToString()
        {
            // Returns the name because HTML data bindings show the object through ToString.
            return Name;
        }
        /// <summary>
        /// 
        /// unique key
        /// </summary>
        private CoPropertyString mKey;
        public CoPropertyString Key
        {
            get
            {
                return mKey;
            }
        }

        /// <summary>
        /// This does nothing, so cResult is left as the caller set it for every command.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }
    }
}
