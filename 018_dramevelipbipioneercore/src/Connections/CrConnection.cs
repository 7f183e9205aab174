using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.common.Connectivity.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.Connections
{
    /// <summary>
    /// Abstract base class that describes what every connection (BI, SOAP, HANA) must define
    /// </summary>
    public abstract class CrConnection : ILanguageDependent
    {
        private ISystemInfo _systemInfo;

        /// <summary>
        /// Underlying SystemInfo (may be null).
        /// </summary>
        public virtual ISystemInfo SystemInfo
        {
            get { return _systemInfo; }
            set { _systemInfo = value; }
        }

        /// <summary>
        /// True if the user has changed any setting of this connection with an editor
        /// </summary>
        public virtual bool IsRedefined { get; set; }

        /// <summary>
        /// Set only by Close(Action, int) in the code shown. Once true, later Close calls return
        /// immediately.
        /// </summary>
        public virtual bool IsClosed { get; set; }

        bool _isConnected;

        /// <summary>
        /// Determines whether the connection has been established
        /// </summary>
        public virtual bool IsConnected
        {
            get { return _isConnected; }
            protected set
            {
                // Only a transition to true updates ConnectedOn. Setting it to false keeps the
                // timestamp of the last connect.
                if (_isConnected == value)
                {
                    return;
                }

                _isConnected = value;
                if (_isConnected)
                {
                    ConnectedOn = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Undelying connection object, you may need to cast it.
        /// </summary>
        public abstract object ConnectionObject { get; }

        /// <summary>
        /// User of the current connection.
        /// </summary>
        public abstract string CurrentUser { get; }

        /// <summary>
        /// The timestamp of the last (successful) connect operation (local time).
        /// </summary>
        public DateTime? ConnectedOn { get; private set; }

        /// <summary>
        /// Checks if connection relies on secure transportation.
        /// </summary>
        /// <returns>The security status of the connection.</returns>
        public ConnectionSecurityStatus CheckIsSecure()
        {
            return CheckIsSecure(false);
        }

        public abstract ConnectionSecurityStatus CheckIsSecure(bool useCache);

        protected CrConnection(ISystemInfo systemInfo)
        {
            _systemInfo = systemInfo;
            if (systemInfo == null)
            {
                CoLogger.Write("Created connection with null systemInfo.", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
            }
        }

        public abstract string GetConnectionLanguage();
        public abstract void Connect(string user, string password);
        public abstract void Close();

        /// <summary>
        /// Synchronized locks on this instance, so concurrent Close calls run one at a time and the
        /// second sees IsClosed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void Close(Action closeAction, int timeout = 4000)
        {
            if (IsClosed)
            {
                return;
            }

            bool errors = false;
            try
            {
                if (closeAction != null)
                {
                    // The close action runs on a worker task bounded by the timeout in ms (default
                    // 4000). On timeout the task is not cancelled and may still be running after
                    // the connection is marked closed.
                    if (!Task.Run(() =>
                    {
                        using (CrCofGlobals.ProfilingService?.Start(this, ProfilingTimeType.Measurable, $"Close Connection '{_systemInfo?.Alias}'"))
                        {
                            closeAction.Invoke();
                        }
                    }).Wait(timeout))
                    {
                        throw new TimeoutException($"Failed to close the connection {_systemInfo?.SystemId}' within {timeout} ms");
                    }
                }
            }
            catch (Exception ex)
            {
                errors = true;
                string msg;
                // Wait wraps exceptions from the action in AggregateException, so all inner
                // exceptions are logged instead of only the wrapper.
                if (ex is AggregateException ae && ae.InnerException != null)
                {
                    msg = string.Join("\r\n", ae.InnerExceptions);
                }
                else
                {
                    msg = ex.ToString();
                }
                CoLogger.Write("Exception while closing connection '" + _systemInfo?.Alias + "': " + msg, CoLogger.Severity.Warning);
            }
            finally
            {
                // Runs even on failure or timeout, so the connection always ends up closed and
                // disconnected, and a retry through this method is not possible.
                IsConnected = false;
                IsClosed = true;

                CoLogger.Write($"Connection CLOSED (Errors: {errors}). Alias: {_systemInfo?.Alias}, User: {CurrentUser}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }
        }
    }
}
