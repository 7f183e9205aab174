/*
 * Three choices after a failed secure connection: retry securely, try insecurely, or cancel.
 */
namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    public enum FailedSecureConnectionOption
    {
        RetrySecurely,
        TryInsecure,
        Cancel
    }
}
