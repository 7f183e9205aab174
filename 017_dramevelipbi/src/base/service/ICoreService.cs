/*
 * Declares one shutdown call for core services.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.service {
    public interface ICoreService {
        void serviceShutdown();
    }
}
