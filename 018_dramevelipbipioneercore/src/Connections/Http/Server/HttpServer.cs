/*
 * Hosts a local HTTP listener and passes each incoming request to an IHttpResponder from a
 * background thread. Start builds the URL, using a free loopback port when none is given. It then
 * starts the HttpListener and the Listen thread, and waits up to five seconds for that thread to
 * signal. Listen blocks on GetContext and forwards contexts until _isRunning clears or closing the
 * listener makes it throw. Stop closes the listener, aborts the thread and can wait for the
 * thread's final signal on the same handle.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Server
{
    /// <summary>
    /// The HttpServer is using the <see cref="HttpListener" />.<br/>
    /// Never use the same instance of <see cref="HttpServer"/> twice.
    /// </summary>
    public class HttpServer : IDisposable
    {
        /// <summary>
        /// Static, so port probing is serialized across all instances in the process.
        /// </summary>
        private static readonly object LockObj = new object();
        /// <summary>
        /// Null means Start asks GetNextFreePort for a port.
        /// </summary>
        private readonly int? _port;
        private readonly string _path;
        private readonly string _host;
        /// <summary>
        /// These fields are written by Start and Stop on the caller's thread and read by the Listen
        /// thread.
        /// </summary>
        private volatile HttpListener _httpListener;
        private volatile bool _isRunning;
        private volatile IHttpResponder _responder;
        private Thread _listenerThread;
        /// <summary>
        /// Listen sets this handle once when it starts and again after its loop. Start waits for
        /// the first signal and Stop for the second.
        /// </summary>
        private AutoResetEvent _startStopWaitHandle;

        /// <summary>
        /// Initializes an embedded server with a random port.
        /// </summary>
        public HttpServer(string host = "localhost", int? port = null, string uriPath = null)
        {
            _port = port;
            _host = host;
            if (string.IsNullOrWhiteSpace(_host))
                throw new ArgumentException("Host is empty");
            _path = uriPath;

            CoLogger.Write($"Created Http server with host {_host}, port {_port} with optional path '{_path}'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
        }

        public Uri Url { get; private set; }

        /// <summary>
        /// True only when the listen loop has started and the listener still accepts. After
        /// StopHttpListener the listener is null, so this is false.
        /// </summary>
        public bool IsRunning => _isRunning && _httpListener?.IsListening == true;

        /// <summary>
        /// Starts the listener (thread).
        /// </summary>
        /// <param name="responder">The responder.</param>
        /// <returns><c>True</c> if server has been started.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Start(IHttpResponder responder)
        {
            // The method is synchronized on the instance, so two concurrent calls cannot both pass
            // this check. A call made while running returns true and keeps the first responder.
            if (_isRunning)
            {
                CoLogger.Write("Http server is already running.", CoLogger.Severity.Warning);
                return true;
            }

            _responder = responder ?? throw new ArgumentNullException(nameof(responder));
            int port = _port ?? GetNextFreePort();

            CoLogger.Write($"Try to start embedded server on port {port} and responder of "
                         + $"type {_responder.GetType().Name}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

            try
            {
                Url = new UriBuilder(Uri.UriSchemeHttp, _host, port, _path ?? string.Empty).Uri;

                CoLogger.Write("Starting Embedded Server on " + Url.AbsoluteUri, CoLogger.Severity.Verbose);

                _httpListener = new HttpListener();

                _httpListener.Prefixes.Add(Url.AbsoluteUri);
                _httpListener.Start();

                // A background thread does not keep the process alive.
                _listenerThread = new Thread(Listen) { IsBackground = true };

                // Created before the thread starts, because Listen sets it at once.
                _startStopWaitHandle = new AutoResetEvent(false);

                _listenerThread.Start();

                // Throws if Listen has not signalled within 5000 ms or the listener is no longer
                // listening. The general catch below logs the error and rethrows it.
                if (!_startStopWaitHandle.WaitOne(5000) || !_httpListener.IsListening)
                    throw new InvalidOperationException($"Could not start the http server on port {port}");

                CoLogger.Write($"Embedded server is ready. IsRunning: {IsRunning}", CoLogger.Severity.Verbose);
            }
            catch (HttpListenerException) // access denied can possibly be solved by netsh http add urlacl URL=http://+:<port>/ user=\domain\user, see: http://stackoverflow.com/questions/4019466/httplistener-access-denied
            {
                // Listener errors release the listener before rethrowing. Other exceptions are
                // only logged and rethrown.
                StopHttpListener();
                throw;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception while starting the local http server on {Url?.AbsoluteUri}: {ex}", CoLogger.Severity.Error,
                    AoPluginLogCategory.Connection);
                throw;
            }

            return IsRunning;
        }

        /// <summary>
        /// Stops the listener (thread).
        /// </summary>
        /// <param name="maxWaitTime">maximum wait up to http server stopped in ms</param>
        public void Stop(int maxWaitTime = 5000)
        {
            // 1. stop http listener
            StopHttpListener();

            // 2. stop listener thread
            if (!_isRunning)
            {
                // If the loop never started or has already ended, nothing more is done.
                return;
            }

            CoLogger.Write("Stopping embedded server...", CoLogger.Severity.Verbose);

            // With the flag cleared, the Listen loop ends after its current iteration, whichever
            // exception closing the listener raised there.
            _isRunning = false;
            _responder = null;

            try
            {
                if (_listenerThread?.IsAlive ?? false)
                {
                    // Abort raises ThreadAbortException in the listener thread, which Listen
                    // catches to end its loop.
                    _listenerThread.Abort();
                }
            }
            catch (ThreadAbortException)
            {
                CoLogger.Write("Embedded server listener thread has been aborted.", CoLogger.Severity.Verbose);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception while stopping embedded server: " + ex.Message, CoLogger.Severity.Warning);
            }

            if (maxWaitTime > 0)
            {
                // Waits for the final Set that Listen makes after its loop.
                bool signaled = _startStopWaitHandle.WaitOne(maxWaitTime);

                CoLogger.Write($"Wait ({maxWaitTime} ms) for stop returned {signaled}",
                                CoLogger.Severity.Verbose);
            }
        }

        public void Dispose()
        {
            // Passes zero, so disposing never blocks on the listener thread.
            Stop(0);
        }

        private void StopHttpListener()
        {
            // Returns when the server was never started or was already stopped, so repeated Stop
            // calls do nothing here.
            if (_httpListener == null)
                return;

            try
            {
                // httpd.Close(); requires at least Vista
                using (_httpListener)
                {
                    // Abort shuts the listener down at once and discards queued requests. The
                    // using block then disposes it.
                    _httpListener?.Abort();
                }
            }
            catch (HttpListenerException)
            {
                // ignore anything at this point
            }
            catch (ObjectDisposedException)
            {
            }

            // Cleared so IsRunning reports false and later calls return early.
            _httpListener = null;
        }

        private void Listen()
        {
            // Set here rather than in Start, so IsRunning turns true only once this thread runs.
            _isRunning = true;
            _startStopWaitHandle.Set();

            while (_isRunning)
            {
                try
                {
                    // Blocks until a request arrives. Closing the listener from Stop makes this
                    // throw, and the catches below end the loop.
                    HttpListenerContext context = _httpListener.GetContext();
                    // Checked again because Stop may have cleared the flag and the responder while
                    // GetContext was blocked.
                    if (_isRunning)
                        _responder.Respond(context);
                }
                catch (ObjectDisposedException)
                {
                    _isRunning = false;
                }
                catch (ThreadAbortException)
                {
                    _isRunning = false;
                }
                catch (System.IO.IOException) // HttpListenerContext.GetContext throws IOException if something asynchronously forces the http listener to stop
                {
                    _isRunning = false;
                }
                catch (Exception ex)
                {
                    // Any other error is logged, and the loop keeps accepting while the flag is
                    // still set.
                    CoLogger.Write("Server " + (_isRunning ? "error while listening:" : "has stopped") + " " + ex.Message, CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                }
            }

            _startStopWaitHandle.Set();
        }
        /// <summary>
        /// Binds a listener to loopback port 0 so the OS assigns a free port. It reads that port
        /// from the local endpoint and releases the socket in finally. If binding fails or the
        /// endpoint is not an IPEndPoint, the error is logged and the fixed fallback below is
        /// returned.
        /// </summary>
        private static int GetNextFreePort()
        {
            TcpListener tcpListener = null;
            try
            {
                lock (LockObj) // Binding TcpListener on port 0 leads to reuse of port already acquired from OS before we could use it.
                {
                    tcpListener = new TcpListener(IPAddress.Loopback, 0);
                    tcpListener.Start();  // -> this creates the socket and might lead to EPERM error (see https://github.com/libuv/libuv/issues/901)
                    if (tcpListener.LocalEndpoint is IPEndPoint localEndpoint)
                        return localEndpoint.Port;
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Could not get any free port: {ex}", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
            }
            finally
            {
                tcpListener?.Stop();  // -> this allows to release socket at the end
            }

            return 65100;
        }
    }
}
