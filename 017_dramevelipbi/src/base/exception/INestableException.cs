/*
 * Exposes a nested cause as a java.lang.Exception.
 */
using System;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.exception {
    public interface INestableException {
        java.lang.Exception getCause();
    }
}
