/*
 * Queries a list of time servers over UDP and returns the first valid transmit time received,
 * optionally converted to local time. Each public entry point goes through GetNetworkTimeAsync,
 * which holds a one-slot semaphore so that only one query round runs at a time per instance. A
 * round starts one request per configured server at once, takes whichever finishes first with a
 * non-default time, and cancels the rest. Each request resolves the host, sends a 48-byte packet,
 * waits for the reply and converts bytes 40 to 47 into a DateTime, adding half the measured wait.
 * A default server name can be read from the Windows time service registry setting.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Win32;

namespace DrameVel.Cof.ConnectionService.Utils
{
    /// <summary>
    /// NTP Client class
    /// </summary>
    public class NtpClient
    {
        /// <summary>
        /// Tick count of 1 January 1900, the base that the seconds field of the reply counts from;
        /// ConvertToDateTime adds its offset to this value.
        /// </summary>
        private static readonly long TicksBefore1900 = new DateTime(1900, 1, 1).Ticks;
        private const int NtpPort = 123;
        private static string _sysNtpServer;
        /// <summary>
        /// Looked up lazily on first read; a null lookup result is not kept as a cached value, so a
        /// failed registry read is tried again on each later access.
        /// </summary>
        public static string SystemNtpServer => _sysNtpServer ?? (_sysNtpServer = GetSystemNtpHostname());

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="useIpv6"></param>
        /// <param name="servers"></param>
        public NtpClient(bool useIpv6, params string[] servers) :
            this(servers)
        {
            // Runs after the chained constructor has validated and stored the servers; through the
            // other constructor the flag stays false and only IPv4 addresses are used.
            _useIpv6 = useIpv6;
        }

        private readonly bool _useIpv6;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="servers"></param>
        public NtpClient(params string[] servers)
        {
            // Rejects a null array or one holding only null or blank names, e.g. ("", " ") throws
            // ArgumentNullException.
            if(servers == null || servers.All(string.IsNullOrWhiteSpace))
            {
                throw new ArgumentNullException(nameof(servers));
            }

            // Drops blank names and removes case-insensitive duplicates, keeping the first
            // spelling, so ("Time.example", "time.example", " ") becomes one entry and yields one
            // request per round.
            _servers = servers.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            TraceLog.Debug("Created NTP client with servers: " + string.Join(", ", _servers));
        }

        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private readonly System.Collections.Generic.List<string> _servers;

        /// <summary>
        /// Returns the NTP network time async
        /// </summary>
        /// <param name="convertToLocalTime"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        /// <exception cref="OperationCanceledException"></exception>
        public async Task<DateTime?> GetNetworkTimeAsync(bool convertToLocalTime = true, CancellationToken ct = default)
        {
            try
            {
                // If ct is cancelled while waiting, the error is logged and rethrown without
                // releasing the semaphore, which was never acquired.
                await _lock.WaitAsync(ct).ConfigureAwait(false);
            }
            catch(OperationCanceledException)
            {
                TraceLog.Error("Could not acquire async lock until task was cancelled");
                throw;
            }

            try
            {
                return await GetNetworkTimeAsyncInner(convertToLocalTime, ct).ConfigureAwait(false);
            }
            finally
            {
                // Released in finally so that a throwing or cancelled round never leaves later
                // callers waiting forever.
                _lock.Release();
            }
        }

        /// <summary>
        /// Returns the NTP network time
        /// </summary>
        /// <param name="networkTime"></param>
        /// <param name="convertToLocalTime"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public bool TryGetNetworkTime(out DateTime networkTime, bool convertToLocalTime = true, CancellationToken ct = default)
        {
            networkTime = default(DateTime);
            // Blocks the calling thread until the async round finishes; cancellation of ct
            // surfaces here as an OperationCanceledException.
            DateTime? nullable = GetNetworkTimeAsync(convertToLocalTime, ct).ConfigureAwait(false).GetAwaiter().GetResult();
            if(nullable.HasValue)
            {
                networkTime = nullable.Value;
            }

            // Success is judged by comparison with default(DateTime), so a null round result gives
            // false and leaves networkTime at default.
            return networkTime != default(DateTime);
        }

        /// <summary>
        /// Tries to return the NTP network time asynchronously
        /// </summary>
        /// <param name="convertToLocalTime"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public async Task<(bool Success, DateTime Time)> TryGetNetworkTimeAsync(bool convertToLocalTime = true, CancellationToken ct = default)
        {
            var time = await GetNetworkTimeAsync(convertToLocalTime, ct).ConfigureAwait(false) ?? default(DateTime);
            return (Success: time != default(DateTime), Time: time);
        }

        private async Task<DateTime?> GetNetworkTimeAsyncInner(bool convertToLocalTime, CancellationToken ct = default)
        {
            TraceLog.Verbose("Trying to retrieve network time from ntp servers.");

            // Token source shared by all server requests of this round; it is cancelled once a
            // winner is found or ct is cancelled, and disposed when the round ends.
            var subTaskCts = new CancellationTokenSource();

            // ToDictionary invokes the async lambda for each server immediately, so all requests
            // run concurrently; the task is the key so that the task returned by WhenAny maps back
            // to its server name.
            var requestTasks = _servers.ToDictionary(
                async ntpServer => await GetTimeAsync(ntpServer, subTaskCts.Token).ConfigureAwait(false),
                ntpServer => ntpServer);

            try
            {
                while(requestTasks.Count > 0)
                {
                    // ct is not handed to the server requests, so caller cancellation is noticed
                    // here between completions.
                    ct.ThrowIfCancellationRequested();

                    // Wait for probably successful task
                    var task = await Task.WhenAny(requestTasks.Keys).ConfigureAwait(false);

                    var server = requestTasks[task];
                    // Removing the finished task keeps WhenAny from returning it again and lets
                    // the loop end once every server has answered or failed.
                    requestTasks.Remove(task);

                    // A faulted task or a null result (no address of the wanted family) is skipped
                    // and logged below, and the next completion is awaited.
                    if(!task.IsFaulted && task.Result != null)
                    {
                        var dateTime = task.Result.Value;
                        if(dateTime != default(DateTime))
                        {
                            // Stops the slower requests at their next ThrowIfCancellationRequested
                            // check.
                            subTaskCts.Cancel();
                            // The converted value has DateTimeKind.Unspecified, which ToLocalTime
                            // treats as UTC, so the server time is shifted into the local zone.
                            var ts = convertToLocalTime ? task.Result.Value.ToLocalTime() : task.Result.Value;
                            TraceLog.Debug($"Timestamp from server '{server}': {ts:yyyy-MM-dd HH:mm:ss.fff}");
                            return ts;
                        }
                    }

                    TraceLog.Verbose($"Could not sync time from server '{server}'");
                    if(task.Exception != null)
                    {
                        TraceLog.Verbose($"Failed to get network time from '{server}': " + (task.Exception.InnerException?.Message ?? task.Exception.Message));
                    }
                }
            }
            catch(OperationCanceledException oce) when(oce.CancellationToken == ct)
            {
                // Only cancellation from the caller's token reaches this handler; the pending
                // server requests are cancelled before the exception is rethrown.
                subTaskCts.Cancel();
                throw;
            }
            finally
            {
                subTaskCts.Dispose();
            }

            // nothing found :-(
            return null;
        }

        private async Task<DateTime?> GetTimeAsync(string ntpServer, CancellationToken ct = default)
        {
            try
            {
                ct.ThrowIfCancellationRequested();
                // Dns.GetHostEntryAsync is called without a token here, so cancellation is checked
                // before and after the lookup instead.
                var addresses = (await Dns.GetHostEntryAsync(ntpServer).ConfigureAwait(false)).AddressList;
                ct.ThrowIfCancellationRequested();
                if(addresses == null || addresses.Length < 1)
                {
                    throw new InvalidOperationException("Could not DNS resolve " + ntpServer);
                }

                var family = _useIpv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
                // Takes the first address of the chosen family; with no such address the method
                // logs a warning and returns null, which the round treats as a failed server.
                var address = addresses.FirstOrDefault(a => a.AddressFamily == family);
                if(address == null)
                {
                    TraceLog.Warn($"Could not find any valid {family} address to be used with {ntpServer}");
                    return null;
                }

                var ipEndPoint = new IPEndPoint(address, NtpPort);

                // 48-byte request with only the first byte set to 27 and all other bytes zero.
                byte[] array = new byte[48];
                array[0] = 27;
                ct.ThrowIfCancellationRequested();
                long timestamp = Stopwatch.GetTimestamp();
                Trace.WriteLine($"Starting communication with '{ipEndPoint}' at {timestamp} ticks.");
                using(UdpClient client = new UdpClient(family))
                {
                    // The five-second timeouts bound the send and the blocking Receive call below,
                    // so a silent server ends in a SocketException that faults this task.
                    client.Client.SendTimeout = 5000;
                    client.Client.ReceiveTimeout = 5000;
                    client.Connect(ipEndPoint);
                    await client.SendAsync(array, array.Length).ConfigureAwait(false);
                    // Timing restarts after the send completes, so timestamp ends as the Stopwatch
                    // ticks spent waiting for the reply.
                    timestamp = Stopwatch.GetTimestamp();
                    byte[] array2 = client.Receive(ref ipEndPoint);
                    timestamp = Stopwatch.GetTimestamp() - timestamp;
                    array = array2;
                }

                // ConvertToDateTime reads bytes 40 to 47, so a reply shorter than 48 bytes throws
                // IndexOutOfRangeException, which the round logs as a failed server.
                return ConvertToDateTime(timestamp, array);
            }
            catch(OperationCanceledException)
            {
                TraceLog.Verbose("Server Time request cancelled for: " + ntpServer);
                throw;
            }
        }

        private static DateTime ConvertToDateTime(long pingDuration, byte[] rawData)
        {
            // Converts Stopwatch ticks to 100 ns DateTime ticks: with Frequency 10,000,000, a
            // 500,000-tick wait gives 500,000 ticks (50 ms), and half of that is added below.
            long pingTicks = pingDuration * 1000L * 10000L / Stopwatch.Frequency;
            // Bytes 40 to 43 and 44 to 47 are read as big-endian 32-bit values for whole seconds
            // and for the fraction of a second.
            ulong seconds = ((ulong)rawData[40] << 24) | ((ulong)rawData[41] << 16) | ((ulong)rawData[42] << 8) | rawData[43];
            long fraction = ((long)rawData[44] << 24) | ((long)rawData[45] << 16) | ((long)rawData[46] << 8) | rawData[47];
            // The fraction is scaled by 10^7 and shifted right 32 bits: 0x80000000 gives
            // 2,147,483,648 × 10,000,000 >> 32 = 5,000,000 ticks, half a second.
            long transmitTicks = (long)seconds * 10000000L + ((fraction * 10000000L) >> 32);
            return new DateTime(TicksBefore1900 + transmitTicks + (pingTicks / 2));
        }

        private static string GetSystemNtpHostname()
        {
            try
            {
                using(RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\W32Time\Parameters"))
                {
                    var ntpServer = registryKey?.GetValue("NtpServer").ToString();
                    if(!string.IsNullOrWhiteSpace(ntpServer))
                    {
                        // The setting can hold several comma-separated entries; only the first is
                        // used, trimmed, e.g. "a.example,b.example" yields "a.example".
                        var s = ntpServer.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)?.FirstOrDefault()?.Trim();
                        TraceLog.Debug("System NTP server: " + (string.IsNullOrEmpty(s) ? "<none>" : s));
                        return s;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception while reading the registry is logged as a warning, and the method
                // then returns null.
                TraceLog.Warn("Cannot get system NTP server. Error: " + ex.Message);
            }

            return null;
        }
    }
}
