/*
 * Reads and writes an info object's custom string properties by name. Each getter returns the
 * value of the first CustomPropertiesString whose nameID matches, or null when the property list
 * is missing or nothing matches. The setter overwrites the matching entries in place.
 */
using System.Linq;
using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// The concrete object implementations (CrBiDocumentInfoObjectWrap, CrBiReportInfoObjectWrap, ...) wrap an DSWS.InfoObject object.
    /// </summary>
    class CrBiVariantInfoObjectWrap : CrInfoObjectWrap, ICrBiVariantInfoObjectWrap
    {
        /// <summary>
        /// This is the same object passed to the base constructor, kept with its GenericInfoObject
        /// type so that CustomProperties can be reached.
        /// </summary>
        readonly GenericInfoObject _genericInfoObject;
        public CrBiVariantInfoObjectWrap(GenericInfoObject infoObject) : base(infoObject)
        {
            _genericInfoObject = infoObject;
        }

        public string VariantXml
        {
            get
            {
                string result = null;
                // When several entries share this nameID, only the first in item order counts; the
                // break stops the scan there.
                if (_genericInfoObject.CustomProperties?.Items != null)
                    foreach (CustomPropertiesString str in from str in _genericInfoObject.CustomProperties.Items.OfType<CustomPropertiesString>() where str.nameID == "SI_VARIANT_XML" select str)
                    {
                        result = str.Value;
                        break;
                    }
                
                return result;
            }
        }

        public string VariablesXml
        {
            get
            {
                string result = null;
                // A missing property list gives the same null result as a list with no matching
                // entry.
                if (_genericInfoObject.CustomProperties?.Items == null)
                    return null;

                foreach (CustomPropertiesString str in from str in _genericInfoObject.CustomProperties.Items.OfType<CustomPropertiesString>() where str.nameID == "SI_VARIABLES_XML" select str)
                {
                    result = str.Value;
                    break;
                }
                
                return result;
            }
        }

        public void SetCustomProperty(string name, string value)
        {
            if (_genericInfoObject.CustomProperties?.Items == null)
                return;

            // Every string property with this nameID is set, so duplicates all receive the value;
            // when none matches nothing changes and no new property is added.
            foreach (CustomPropertiesString str in from str in _genericInfoObject.CustomProperties.Items.OfType<CustomPropertiesString>() where str.nameID == name select str)
                str.Value = value;
        }
    }
}
