/*
 * Adds a close call to the connection container contract.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.service.connection {
    public interface IConnectionContainerBase : IConnectionContainer {
        void closeConnection();
    }
}
