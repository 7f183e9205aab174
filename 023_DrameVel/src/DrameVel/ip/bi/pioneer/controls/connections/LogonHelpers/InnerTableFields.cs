/*
 * Names the fields of the inner logon table, client through authentication.
 */
namespace dramevel.ip.bi.pioneer.controls.connections.LogonHelpers
{
    internal enum InnerTableFields
    {
        Client,
        User,
        Password,
        Language,
        WebServiceUrl,
        System,
        Authentication
    }
}
