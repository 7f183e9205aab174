namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
    /// <summary>
    /// These numbers are fixed values used when exchanging levels, so keep them as they are. They
    /// are not single-bit flags.
    /// </summary>
    public enum AccessLevels
    {
        /// <summary>
        /// Dummy Value for infos coming from a different location
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// No Access
        /// </summary>
        NoAccess = 0,

        /// <summary>
        /// Read + CommentView
        /// </summary>
        ViewOnly = 450,

        /// <summary>
        /// Read + CommentView + Update + CommentAdd + Copy (as source only)
        /// </summary>
        Update = 454,

        /// <summary>
        /// Read + CommentView + Update + CommentAdd + Copy (as source only) + CreateFolder
        /// </summary>
        UpdateFolder = 502,

        /// <summary>
        /// Read + CommentView + Update + CommentAdd + Copy (as source only) + CreateDoc
        /// </summary>
        Create = 954,

        /// <summary>
        /// Read + CommentView + Update + CommentAdd + Copy (as source only) + CreateDoc + CreateFolder
        /// </summary>
        CreateFolder = 975,

        /// <summary>
        /// Read + CommentView + Update + CommentAdd + Copy (as source only) + CreateDoc + Delete + CommentDelete
        /// </summary>
        Delete = 1018,

        /// <summary>
        /// All rights (same as folder)
        /// Read + CommentView + Update + CommentAdd + Copy (as source only) + CreateDoc + Delete + CommentDelete + CreateFolder + Copy (as target)
        /// </summary>
        DeleteFolder = 1023,
    }
}
