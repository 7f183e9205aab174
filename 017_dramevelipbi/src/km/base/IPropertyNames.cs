/*
 * Holds property-name strings as interface constants: lowercase resource properties, mixed-case
 * ones and uppercase PROPNAME_ keys. PROPNAME_OBJECT_TYPE and PROPNAME_OBJECT_NAME are static
 * readonly fields rather than consts, so they are read at run time instead of being inlined into
 * callers. A nested class hidden from Java mirrors the whole set.
 */
namespace dramevel.ip.bi.km.@base {
    
    
    public interface IPropertyNames {
        
        /// <summary>
        /// The literal constants here are separate copies of the interface's, so a changed value
        /// must be changed in both places. The two readonly fields instead read from the interface.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        sealed class __Fields {
            public const string PROPNAME_DOCUMENT_CLASS = "DOCUMENT_CLASS";
            public const string DOCUMENTATION = "documentation";
            public const string SAP_WCM_NAMESPACE = "http://sapportals.com/xmlns/cm";
            public const string RESOURCENAME = "resourcename";
            public const string RESOURCETYPE = "resourcetype";
            public const string CREATED = "created";
            public const string CREATEDBY = "createdby";
            public const string MODIFIED = "modified";
            public const string MODIFIEDBY = "modifiedby";
            public const string COLLECTION = "collection";
            public const string LINKTYPE = "linktype";
            public const string READONLY = "readonly";
            public const string HIDDEN = "hidden";
            public const string DISPLAYNAME = "displayname";
            public const string DESCRIPTION = "description";
            public const string CONTENTLENGTH = "contentlength";
            public const string CONTENTTYPE = "contenttype";
            public const string CONTENTENCODING = "contentencoding";
            public const string CONTENTLANGUAGE = "contentlanguage";
            public const string INDEX_CONTENT = "index-content";
            public const string FOLLOW_LINKS = "follow-links";
            public const string ETAG = "etag";
            public const string PROP_EXTENSION = "extension";
            public const string PROPNAME_DOCUMENT_TYPE = "DOCUMENT_TYPE";
            public const string PROPNAME_SYSTEM_ALIAS = "SYSTEM_ALIAS";
            /// <summary>
            /// Read from the interface field when this nested class is first initialized, so it
            /// holds whatever value that field has at that moment.
            /// </summary>
            public static readonly string PROPNAME_OBJECT_TYPE = dramevel.ip.bi.km.@base.IPropertyNames.PROPNAME_OBJECT_TYPE;
            public static readonly string PROPNAME_OBJECT_NAME = dramevel.ip.bi.km.@base.IPropertyNames.PROPNAME_OBJECT_NAME;
            public const string PROPNAME_BI_DISPLAY_NAME = "DISPLAY_NAME";
            public const string PROPNAME_USE_STYLESHEET = "PortalStyleSheet";
            public const string PROPNAME_IS_DEFAULT = "IS_DEFAULT";
            public const string PROPNAME_INFOPROVIDER = "INFOPROVIDER";
            public const string PROPNAME_QUERY_VIEW = "QUERY_VIEW";
            public const string PROPNAME_QUERY = "QUERY";
            public const string PROPNAME_KEYFIGURE = "KEY_FIGURE";
            private __Fields() {
            }
        }
        /// <summary>
        /// A static readonly field, not a const. Other assemblies read it at run time, so a change
        /// to its value needs no rebuild of callers, unlike the constants below.
        /// </summary>
        public static readonly string PROPNAME_OBJECT_TYPE;

        public static readonly string PROPNAME_OBJECT_NAME;

        /// <summary>
        /// The uppercase constants share no value with the lowercase group. For example,
        /// DESCRIPTION is lowercase, while the display name key here is DISPLAY_NAME.
        /// </summary>
        public const string PROPNAME_DOCUMENT_CLASS = "DOCUMENT_CLASS";

        public const string DOCUMENTATION = "documentation";

        /// <summary>
        /// Holds a namespace URI rather than a property name; it is the one value here that has a
        /// scheme and slashes.
        /// </summary>
        public const string SAP_WCM_NAMESPACE = "http://sapportals.com/xmlns/cm";

        public const string RESOURCENAME = "resourcename";

        public const string RESOURCETYPE = "resourcetype";

        public const string CREATED = "created";

        public const string CREATEDBY = "createdby";

        public const string MODIFIED = "modified";

        public const string MODIFIEDBY = "modifiedby";

        public const string COLLECTION = "collection";

        public const string LINKTYPE = "linktype";

        public const string READONLY = "readonly";

        public const string HIDDEN = "hidden";

        public const string DISPLAYNAME = "displayname";

        public const string DESCRIPTION = "description";

        public const string CONTENTLENGTH = "contentlength";

        public const string CONTENTTYPE = "contenttype";

        public const string CONTENTENCODING = "contentencoding";

        public const string CONTENTLANGUAGE = "contentlanguage";

        /// <summary>
        /// Hyphenated, unlike the other lowercase names, so an exact comparison must include the
        /// hyphen.
        /// </summary>
        public const string INDEX_CONTENT = "index-content";

        public const string FOLLOW_LINKS = "follow-links";

        public const string ETAG = "etag";

        public const string PROP_EXTENSION = "extension";

        public const string PROPNAME_DOCUMENT_TYPE = "DOCUMENT_TYPE";

        public const string PROPNAME_SYSTEM_ALIAS = "SYSTEM_ALIAS";

        public const string PROPNAME_BI_DISPLAY_NAME = "DISPLAY_NAME";

        /// <summary>
        /// Mixed case, unlike the uppercase PROPNAME_ values around it. Default .NET and Java
        /// string equality is case sensitive, so the case must match exactly.
        /// </summary>
        public const string PROPNAME_USE_STYLESHEET = "PortalStyleSheet";

        public const string PROPNAME_IS_DEFAULT = "IS_DEFAULT";

        public const string PROPNAME_INFOPROVIDER = "INFOPROVIDER";

        public const string PROPNAME_QUERY_VIEW = "QUERY_VIEW";

        public const string PROPNAME_QUERY = "QUERY";

        public const string PROPNAME_KEYFIGURE = "KEY_FIGURE";
    }
}
