using System;
using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.exception {
    /// <summary>
    /// Exception that exposes a nested cause.
    /// </summary>
    public interface INestableException {
        pritatix.lang.Exception getCause();
    }
}
