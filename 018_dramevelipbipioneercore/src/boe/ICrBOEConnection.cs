/*
 * Connection that exposes only its Url string.
 */
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrBoeConnection
    {
        string Url { get; }
    }
}
