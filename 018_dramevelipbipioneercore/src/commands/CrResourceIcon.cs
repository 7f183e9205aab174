namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Image indexes of the core's own commands.
    /// </summary>
    public enum CrResourceIcon
    {
        REFRESH,
        WITH_PROMPT
    }
}
