/*
 * Single entry point taking an unhandled exception together with a message.
 */
using System;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Interfaces.Logging
{
    public interface IHandleExceptionService
    {
        void ProcessUnhandledException(Exception ex, string message);
    }


}
