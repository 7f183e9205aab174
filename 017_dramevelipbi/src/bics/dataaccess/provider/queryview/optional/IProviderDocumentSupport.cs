/*
 * Lets a provider report whether documents are enabled and whether writing is authorized. It also
 * names four string keys: I_QUERY_DOC_APPL_ID, APPL_ID, IS_USED and TAG.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderDocumentSupport
    {
        /// <summary>
        /// These are C# const fields, so their values are copied into every assembly that uses
        /// them. A changed value only reaches callers once those callers are rebuilt.
        /// </summary>
        public const string I_QUERY_DOC_APPL_ID = "I_QUERY_DOC_APPL_ID";

        public const string I_QUERY_DOC_APPL_APPL_ID = "APPL_ID";

        public const string I_QUERY_DOC_APPL_IS_USED = "IS_USED";

        public const string I_QUERY_DOC_APPL_TAG = "TAG";

        bool isDocumentEnabled();

        bool isWriteAuthorized();

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// Repeats the literals instead of referring to the interface fields. When editing,
            /// keep both copies of each key equal.
            /// </summary>
            public const string I_QUERY_DOC_APPL_ID = "I_QUERY_DOC_APPL_ID";
            
            public const string I_QUERY_DOC_APPL_APPL_ID = "APPL_ID";
            
            public const string I_QUERY_DOC_APPL_IS_USED = "IS_USED";
            
            public const string I_QUERY_DOC_APPL_TAG = "TAG";
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
