/*
 * Declares a metadata parameter with a name, a group, a category, a type and an F4 type, plus an
 * optional default value. It holds named allowed values and named references to other parameters,
 * each readable as an array, as a list of names or by a single name. New values and references are
 * added together with an IMetadataProvider. Several members take an int version, and getForModel
 * returns the parameter for a given IMdModel.
 */
namespace dramevel.ip.bi.metadata
{
    public interface IMdParameter : dramevel.ip.bi.metadata.IMdName
    {
        /// <summary>
        /// isDelivered, setDeliveryVersion and cleanUpVersions each take an int version.
        /// </summary>
        bool isDelivered(int i);
        dramevel.ip.bi.metadata.IMdGroup getMdGroup();
        dramevel.ip.bi.metadata.MdParameterCategory getCategory();
        dramevel.ip.bi.metadata.MdParameterType getType();
        dramevel.ip.bi.metadata.IMdParameterReference[] getParameterReferences();
        string getDefaultValue();
        bool hasParameters();
        dramevel.ip.bi.metadata.IMdParameterValue[] getParameterValues();
        string[] getParameterValueNames();
        dramevel.ip.bi.metadata.IMdParameterValue getParameterValue(string s);
        string[] getParameterReferencesNames();
        dramevel.ip.bi.metadata.IMdParameterReference getParameterReference(string s);
        dramevel.ip.bi.metadata.MdParameterF4Type getF4Name();
        void cleanUpVersions(int i);
        void setDeliveryVersion(int i);
        bool isVisible();
        dramevel.ip.bi.metadata.IMdParameter getForModel(dramevel.ip.bi.metadata.IMdModel imm);
        void addParameterValue(dramevel.ip.bi.web.metadata.definition.IMetadataProvider imp, dramevel.ip.bi.metadata.IMdParameterValue impv);
        void addParameterReference(dramevel.ip.bi.web.metadata.definition.IMetadataProvider imp, dramevel.ip.bi.metadata.IMdParameterReference impr);
        /// <summary>
        /// MANDATORY_VALUE and NULL_VALUE are marker strings wrapped in percent signs; __Fields
        /// repeats all three constants with the same values.
        /// </summary>
        public const string EMPTY_STRING = "";
        public const string MANDATORY_VALUE = "%NM%";
        public const string NULL_VALUE = "%NV%";

        public sealed class __Fields
        {
            public const string EMPTY_STRING = "";
            public const string MANDATORY_VALUE = "%NM%";
            public const string NULL_VALUE = "%NV%";
            private __Fields() { }
        }
    }
}
