/*
 * Immutable record of one transport outcome, holding a data source alias, a SysCon value and a
 * success flag, all fixed at construction.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Shows all three values in debugger watch windows.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("DS: {DsAlias}, SysCon: {SysCon}, Success: {Success}")]
    struct TransportResult
    {
        public TransportResult(string dsAlias, string sysCon, bool success)
        {
            DsAlias = dsAlias;
            SysCon = sysCon;
            Success = success;
        }

        public string DsAlias { get; }
        public string SysCon { get; }
        public bool Success { get; }
    }

}
