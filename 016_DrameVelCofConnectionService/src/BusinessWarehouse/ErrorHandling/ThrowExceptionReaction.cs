using System;
using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.Interfaces.Connection;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.ErrorHandling
{
    /// <summary>
    /// Reaction strategy that handles logon errors.
    /// </summary>
    internal class ThrowExceptionReaction : IBwErrorReaction
    {
        private readonly Exception _exception;

        public ThrowExceptionReaction(Exception exception)
        {
            // A null exception is allowed here and turned into a generic ConnectionException at
            // execute time.
            _exception = exception;
        }

        /// <summary>
        /// Executes the reaction which immediately throws the passed exception.
        /// </summary>
        /// <returns>Nothing. Always throws an exception.</returns>
        /// <exception cref="ConnectionException">If the passed exception is <code>null</code> a connection exception is thrown.</exception>
        public IDictionary<string, string> Execute()
        {
            if (_exception == null)
            {
                throw new ConnectionException("Could not get a valid connection exception.", null);
            }

            // Rethrowing the stored instance with throw resets its stack trace to this point.
            throw _exception;
        }
    }
}
