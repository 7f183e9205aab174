namespace dramevel.ip.bi.pioneer.core.models
{
    public static class CrConst
    {
        /// <summary>
        /// Member key a comment's selection holds for a characteristic that is not specified
        /// (see CrCommentLocal).
        /// </summary>
        public const string StringSpecified = "!SPECIFIED";
    }
}
