/*
 * Publishes profiling measurements as events rather than timing anything itself. The Start
 * overloads raise ProfilingMeasurementStarted and return a ProfilingEntry; End raises
 * ProfilingMeasurementEnded with the current task id. For async regions, MarkAsync allocates an id
 * and stores it as the current async id, and StartAsync falls back to that id when none is passed.
 * The service also keeps named listeners, relays ProfilingDisplayChanged from listeners that are
 * display notifiers, and turns a false ClientProfilingSetting value into a display-off event.
 * Start, MarkAsync and StartAsync log their failures and return null, so callers must handle a
 * null entry.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DrameVel.Cof.Core.Profiling
{
    public class ProfilingService : IProfilingService, IPeriodMeasurable
    {
        private readonly Dictionary<string, IProfilingListener> _listeners = new Dictionary<string, IProfilingListener>();
        private readonly object _thisLock = new object();
        /// <summary>
        /// Being static, this counter is shared by every instance. It starts at -1, so the first id
        /// handed out is 0.
        /// </summary>
        protected static int IdForAsync = -1;

        public ProfilingService()
        { }

        protected virtual int CreateAsyncId()
        {
            lock (_thisLock)
            {
                // Task.CurrentId, and so this id, is null when the code is not running inside a
                // task.
                var id = TaskCurrentId();
                // The increment happens before use. Successive calls therefore return 0, 1, 2 and
                // so on.
                var newAsyncId = ++IdForAsync;
                OnAsyncIdCreated(new ProfilingMeasurementAsyncIdEventArgs(newAsyncId, id));
                return newAsyncId;
            }
        }

        /// <summary>
        /// This only raises AsyncIdClosed; it does not clear the current async id that StartAsync
        /// falls back to.
        /// </summary>
        public void CloseAsyncId(int asyncId)
        {
            lock (_thisLock)
            {
                var id = TaskCurrentId();
                OnAsyncIdClosed(new ProfilingMeasurementAsyncIdEventArgs(asyncId, id));
            }
        }

        public IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, string message)
        {
            try
            {
                StartProfilingMeasurement(originalSource, profilingType, message);
                return new ProfilingEntry(this, originalSource, message);
            }
            catch (Exception ex)
            {
                TraceLog.Error("Error while profiling: " + ex.Message);
            }
            return null;
        }

        public IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, Func<string> messagePredicate)
        {
            string message;
            try
            {
                // The message is built only here. If the delegate is null or throws, the method
                // returns null and no start event is raised.
                message = messagePredicate.Invoke();
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, $"Profiling failed. Error: {ex}");
                return null;
            }

            return Start(originalSource, profilingType, message);
        }

        /// <summary>
        /// The default historyDate, new DateTime(), is DateTime.MinValue.
        /// </summary>
        public IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, string message, string messageExtended, DateTime historyDate = new DateTime(), bool isNetTime = true)
        {
            try
            {
                StartProfilingMeasurement(originalSource, profilingType, message, messageExtended, historyDate, isNetTime);
                return new ProfilingEntry(this, originalSource, message);
            }
            catch (Exception ex)
            {
                TraceLog.Error("Error while profiling: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Overload resolution prefers the candidate that needs no defaulted parameters. So
        /// Start(source, type, "m") picks the three-argument overload, and Start(source, type, "m",
        /// "x") picks the messageExtended one.
        /// </summary>
        public IProfilingEntry Start(object originalSource, ProfilingTimeType profilingType, string message, DateTime historyDate = new DateTime(), bool isNetTime = true)
        {
            try
            {
                StartProfilingMeasurement(originalSource, profilingType, message, historyDate, isNetTime);
                return new ProfilingEntry(this, originalSource, message);
            }
            catch (Exception ex)
            {
                TraceLog.Error("Error while profiling: " + ex.Message);
            }
            return null;
        }

        public IProfilingEntry MarkAsync([CallerMemberName] string caller = null)
        {
            try
            {
                var asyncId = CreateAsyncId();
                // This single field is shared by all callers and is set outside the lock, so the
                // most recent MarkAsync wins.
                _currentAsyncId = asyncId;

                return new ProfilingEntry(this, asyncId);
            }
            catch (Exception ex)
            {
                TraceLog.Error("Error while profiling: " + ex.Message);
            }
            return null;
        }

        public IProfilingEntry StartAsync(object originalSource, string message)
        {
            return StartAsync(originalSource, message, null);
        }

        public IProfilingEntry StartAsync(object originalSource, string message, int? asyncId)
        {
            try
            {
                // With no explicit id and no earlier MarkAsync, the exception is caught below,
                // logged, and null is returned.
                if (!asyncId.HasValue && !_currentAsyncId.HasValue)
                {
                    throw new InvalidOperationException("Please call MarkAsync() before to mark the start of a Async region");
                }

                // An explicit id takes precedence. For example, with asyncId 5 and a current id of
                // 2, the event carries 5.
                var thisAsyncId = asyncId ?? _currentAsyncId.Value;
                var thisId = TaskCurrentId();

                // Every async start is reported as AsyncMixed, whatever the caller is doing.
                OnProfilingMeasurementStarted(new ProfilingEventArgs(originalSource, message, ProfilingTimeType.AsyncMixed, thisId, thisAsyncId));

                // The entry is built without the async id, unlike the one MarkAsync returns.
                return new ProfilingEntry(this, originalSource, message);
            }
            catch (Exception ex)
            {
                TraceLog.Error("Error while profiling: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The end event carries ProfilingTimeType.NONE, so listeners have to pair it with its
        /// start by source, message and ids, not by type.
        /// </summary>
        internal void End(object originalSource, string message, int? asyncId = null)
        {
            var id = TaskCurrentId();

            OnProfilingMeasurementEnded(new ProfilingEventArgs(originalSource, message, ProfilingTimeType.NONE, id, asyncId));
        }

        public event ProfilingMeasurementAsyncIdCreatedDelegate AsyncIdCreated;
        public event ProfilingMeasurementAsyncIdCreatedDelegate AsyncIdClosed;
        public event ProfilingMeasurementAsyncIdCreatedDelegate AsyncIdRemoving;
        public event ProfilingMeasurementStartedDelegate ProfilingMeasurementStarted;
        public event ProfilingMeasurementEndedDelegate ProfilingMeasurementEnded;

        protected virtual void OnProfilingMeasurementStarted(ProfilingEventArgs args)
        {
            ProfilingMeasurementStarted?.Invoke(this, args);
        }

        protected virtual void OnProfilingMeasurementEnded(ProfilingEventArgs args)
        {
            ProfilingMeasurementEnded?.Invoke(this, args);
        }

        protected virtual void OnAsyncIdCreated(ProfilingMeasurementAsyncIdEventArgs args)
        {
            AsyncIdCreated?.Invoke(this, args);
        }

        protected virtual void OnAsyncIdClosed(ProfilingMeasurementAsyncIdEventArgs args)
        {
            AsyncIdClosed?.Invoke(this, args);
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own ids in place of Task.CurrentId.
        /// </summary>
        protected virtual int? TaskCurrentId()
        {
            return Task.CurrentId;
        }

        public IProfilingListener GetListener(string listenerKey)
        {
            // An unknown key returns null; a null key makes the dictionary throw.
            if (!_listeners.TryGetValue(listenerKey, out var listener))
            {
                return null;
            }

            return listener;
        }

        public void AddListener(string listenerKey, IProfilingListener listener)
        {
            var notifier = listener as IProfilingDisplayNotifier;
            // Removing the old listener first unhooks its notifier, so replacing a key leaves no
            // stale subscription and Add cannot hit a duplicate key.
            RemoveListener(listenerKey);
            if (notifier != null)
            {
                notifier.ClientProfilingDisplayChanged += OnClientProfilingDisplayChanged;
            }
            // The initial event below goes to every ProfilingDisplayChanged subscriber, not only
            // to the listener just added.
            _listeners.Add(listenerKey, listener);

            // No initial event is sent when ClientProfilingSetting has not been assigned.
            if (notifier != null && ClientProfilingSetting?.Value == true)
            {
                // send initial change event
                OnClientProfilingDisplayChanged(this, new ProfilingDisplayChangedEventArgs(true));
            }
        }

        public void EnsureListener(string listenerKey, IProfilingListener listener)
        {
            // An existing entry is kept even when a different listener object is passed for the
            // same key.
            if (_listeners.ContainsKey(listenerKey))
            {
                return;
            }

            AddListener(listenerKey, listener);
        }

        public void RemoveListener(string listenerKey)
        {
            if (!_listeners.ContainsKey(listenerKey))
            {
                return;
            }

            if (_listeners[listenerKey] is IProfilingDisplayNotifier notifier)
            {
                notifier.ClientProfilingDisplayChanged -= OnClientProfilingDisplayChanged;
            }

            _listeners.Remove(listenerKey);
        }

        protected virtual void OnClientProfilingDisplayChanged(object source, IProfilingDisplayChangedEventArgs args)
        {
            // Events relayed from notifiers carry the notifier as source; events raised by the
            // service itself carry the service.
            ProfilingDisplayChanged?.Invoke(source, args);
        }

        private ITypedSetting<bool> _clientProfilingSetting;

        public ITypedSetting<bool> ClientProfilingSetting
        {
            get { return _clientProfilingSetting; }
            set
            {
                // Assigning the same setting again is a no-op, which keeps ValueChanged from being
                // hooked twice.
                if (_clientProfilingSetting == value)
                {
                    return;
                }

                if (_clientProfilingSetting != null)
                {
                    _clientProfilingSetting.ValueChanged -= ClientProfiling_ValueChanged;
                }

                _clientProfilingSetting = value;

                if (_clientProfilingSetting != null)
                {
                    _clientProfilingSetting.ValueChanged += ClientProfiling_ValueChanged;
                }
            }
        }

        private void ClientProfiling_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is ITypedSetting<bool> clientProfilingSetting))
            {
                return;
            }

            // Only a switch to false is forwarded. A switch to true raises nothing here;
            // display-on comes only from notifiers or from the initial event in AddListener.
            if (!clientProfilingSetting.Value)
            {
                OnClientProfilingDisplayChanged(this, new ProfilingDisplayChangedEventArgs(false));
            }
        }

        public event EventHandler<IProfilingDisplayChangedEventArgs> ProfilingDisplayChanged;

        /// <summary>
        /// Null until MarkAsync runs. CloseAsyncId does not reset it.
        /// </summary>
        private int? _currentAsyncId;

        private void StartProfilingMeasurement(object originalSource, ProfilingTimeType profilingType, string message, string messageExtended, DateTime historyDate = new DateTime(), bool isNetTime = true)
        {
            var id = TaskCurrentId();
            // Synchronous measurements always carry a null async id.
            OnProfilingMeasurementStarted(new ProfilingEventArgs(originalSource, message, profilingType, id, asyncId: null, messageExtended: messageExtended, historyDate:historyDate, isNetTime: isNetTime));
        }

        private void StartProfilingMeasurement(object originalSource, ProfilingTimeType profilingType, string message, DateTime historyDate = new DateTime(), bool isNetTime = true)
        {
            // The overload without an extended message passes null for messageExtended.
            StartProfilingMeasurement(originalSource, profilingType, message, null, historyDate, isNetTime);
        }
    }
}
