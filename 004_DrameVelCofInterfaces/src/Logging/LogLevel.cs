/*
 * Higher numbers mean more severe levels. Off uses Int32.MaxValue, so it sorts above Fatal.
 */
using System;

namespace DrameVel.Cof.Interfaces.Logging
{
    public enum LogLevel
    {
        Off = Int32.MaxValue,
        Fatal = 110000,
        Error = 70000,
        Warn = 60000,
        Info = 40000,
        Debug = 30000,
        Trace = 20000,
        Verbose = 10000,
    }
}
