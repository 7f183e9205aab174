namespace dramevel.ip.bi.@base.service.xml
{

    using IKVM.Attributes;

    /// <summary>
    /// Interface applied by any service to indicate that it has a state which can be serialized into a XML string.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.base.service.xml.IStateDomReader", "dramevel.ip.bi.base.service.xml.IStateDomWriter" })]
    public interface IStateSerializer : IStateDomReader, IStateDomWriter
    {

        /// <summary>
        /// boolean option: do not serialize the XML declaration, only for command processors
        /// </summary>
        new const long XML_MODE_OMIT_XML_DECLARATION = 1L << 0;

        /// <summary>
        /// boolean option: produce XML without any extra white space, used for transferring XML to the browser.
        /// </summary>
        new const long XML_MODE_OMIT_WHITE_SPACE = 1L << 1;

        /// <summary>
        /// boolean option: produce XML with meta data regarding state serialization (deprecated)
        /// </summary>
        new const long XML_MODE_ADD_META_DATA = 1L << 2;

        /// <summary>
        /// boolean option: produce smaller XML meant only to restore support information
        /// </summary>
        new const long XML_MODE_RESTRICT_TO_SUPPORT_INFORMATION = 1L << 3;

        // The parts of a state that a caller asks for, as bits of the mode above those that the
        // serializers read; the serializers write and read the whole state for each of them.
        const long TYPE_STATE = 1L << 32;
        const long TYPE_VARIABLES = 1L << 33;
        const long TYPE_HIDE_STATE = 1L << 34;
        const long TYPE_SCALING_FACTOR_AND_UNIT = 1L << 35;
        const long TYPE_BIWS_CLIENT = 1L << 36;

        // Attribute and element names shared by every serializer; changing any value breaks XML
        // already written.
        new const string DOM_ATTRIBUTE_NAME = "name";
        new const string DOM_ATTRIBUTE_ALTERNATIVE_NAME = "alternativeName";
        new const string DOM_ATTRIBUTE_TEXT = "text";
        new const string DOM_ATTRIBUTE_TYPE = "type";
        new const string DOM_ATTRIBUTE_KEY_TYPE = "keyType";
        new const string DOM_ATTRIBUTE_VALUE_TYPE = "valueType";
        new const string DOM_ATTRIBUTE_SYSTEM_ALIAS = "systemAlias";
        new const string DOM_ATTRIBUTE_SIZE = "size";
        new const string DOM_ATTRIBUTE_INDEX = "index";
        new const string DOM_ATTRIBUTE_VALUE = "value";
        new const string DOM_ATTRIBUTE_VISIBLE = "visible";
        new const string DOM_ATTRIBUTE_LEVEL = "level";
        // The attribute text is "leafs", not "leaves", and must stay that way to match existing
        // XML.
        new const string DOM_ATTRIBUTE_LEAVES = "leafs";
        new const string DOM_ATTRIBUTE_MAPPING_TYPE = "mappingType";
        new const string DOM_CUSTOM_PARAMETERS = "CUSTOM_PARAMETERS";
        new const string DOM_NAMESPACE = "NAMESPACE";
        new const string DOM_CUSTOMER_EXITS = "CUSTOMER_EXITS";
        new const string DOM_CUSTOMER_EXIT = "CUSTOMER_EXIT";
        new const string DOM_EXIT_VECTORS = "EXIT_VECTORS";
        new const string DOM_MODULES = "MODULES";
        new const string DOM_EXIT_VECTOR = "EXIT_VECTOR";
        new const string DOM_PROPERTIES = "PROPERTIES";
        new const string DOM_ACTIVE = "ACTIVE";
        new const string DOM_VALUE = "VALUE";
        new const string DOM_VALUES = "VALUES";
        new const string DOM_VALUE_TYPE = "VALUE_TYPE";
        new const string DOM_SYSTEM_ALIAS = "SYSTEM_ALIAS";
        new const string DOM_SERVICE_DESCRIPTION = "SERVICE_DESCRIPTION";
        new const string DOM_JAVA_EXCEPTION = "JAVA_EXCEPTION";
        new const string DOM_OBJECT_LIST = "OBJECT_LIST";
        new const string DOM_OBJECT = "OBJECT";
        // Boolean attribute values are written as the lowercase strings "true" and "false".
        new const string DOM_TRUE = "true";
        new const string DOM_FALSE = "false";

        // xmlMode is a bit set built by OR-ing XML_MODE_* flags, for example OMIT_XML_DECLARATION
        // | OMIT_WHITE_SPACE = 3.
        string getStateXml(long xmlMode);

        void getStateXml(java.io.OutputStream output, long xmlMode);

        IDomReader getStateDomReader(long xmlMode);

        // Check this before calling any setStateByXml overload, because a serializer is allowed
        // not to support restoring state.
        bool supportsSetState();

        void setStateByXml(string state);

        void setStateByXml(java.io.InputStream state);

        void setStateByXml(IDomReader reader);
    }
}
