/*
 * Declares access to a location comment text and names COMMENT as its XML tag.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
    public interface ITdLocationCommentSupport
    {
        public const string XML_TAG = "COMMENT";
        string getLocationCommenText();

        public sealed class __Fields
        {
            public const string XML_TAG = "COMMENT";
            private __Fields() { }
        }
    }
}
