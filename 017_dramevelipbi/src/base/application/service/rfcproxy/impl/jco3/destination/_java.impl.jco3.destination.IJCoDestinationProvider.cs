/*
 * Returns destination java.util.Properties for two strings, taking a ConnectionException as a
 * third argument.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.destination
{
    public interface IJCoDestinationProvider
    {
        java.util.Properties getDestination(string s1, string s2, dramevel.ip.bi.@base.service.connection.impl.ConnectionException ce);
    }
}
