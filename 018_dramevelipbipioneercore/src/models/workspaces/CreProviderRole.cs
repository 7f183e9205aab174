namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public enum CreProviderRole
    {
        /// <summary>
        /// Role of central provider
        /// </summary>
        Central,

        /// <summary>
        /// Role of local provider
        /// </summary>
        Local,

        /// <summary>
        /// Role of composite provider
        /// </summary>
        Composite,

        /// <summary>
        /// Role of transient query
        /// </summary>
        TransientQuery,

        /// <summary>
        /// Provider has no role as it is not part of this workspace or query
        /// </summary>
        NotInWorkspace,

        /// <summary>
        /// Provider for which no role could be derived because of e.g. incompleteness caused by a workspace translation error
        /// </summary>
        ProviderNotFound
    }
}
