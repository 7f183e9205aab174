using System;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.core.profiling.adapters {
    /// <summary>
    /// Forwards statement start and end events to the profiling service as one timed entry per
    /// statement.
    /// </summary>
    public class CrAdoProfilingEventAdapter {
        private IProfilingEntry _profilingEntry;

        public bool CanWorkWith(object iEventSender) {
            return iEventSender is pritatix.globals.BaliGlobals;
        }

        public void UnregisterFromEvents() {
            pritatix.globals.BaliGlobals instance = pritatix.globals.BaliGlobals.Instance;
            instance.ExecutionStarting -= this.Statement_ExecutionStarting;
            instance.ExecutionEnded -= this.Statement_ExecutionEnded;
        }

        public void RegisterToEvents() {
            // Removing first keeps repeated registration from subscribing the handlers twice;
            // removing a handler that was never added has no effect.
            this.UnregisterFromEvents();
            pritatix.globals.BaliGlobals instance = pritatix.globals.BaliGlobals.Instance;
            instance.ExecutionStarting += this.Statement_ExecutionStarting;
            instance.ExecutionEnded += this.Statement_ExecutionEnded;
        }

        private void Statement_ExecutionStarting(object sender, pritatix.globals.BaliProfilingEventArgs args) {
            String eventMessage = args.Message;
            ProfilingTimeType profilingTimeType = MapEnumTypes(args.EventType);
            _profilingEntry =
                CrCofGlobals.CofApplication?.ProfilingService?.Start(pritatix.globals.BaliGlobals.Instance, profilingTimeType, eventMessage);
        }

        private void Statement_ExecutionEnded(object sender, pritatix.globals.BaliProfilingEventArgs args) {
            // Disposing the entry ends its timing after the final message is set; a null entry is
            // allowed, as using skips disposal.
            using (_profilingEntry) {
                _profilingEntry?.SetMessage(args.Message);
            }
        }

        private static ProfilingTimeType MapEnumTypes(pritatix.globals.ProfilingEventType iEventType) {
            // Every event type other than the one checked below maps to this default value.
            ProfilingTimeType result = (ProfilingTimeType)0;
            if (iEventType == (pritatix.globals.ProfilingEventType)1) {
                result = (ProfilingTimeType)3;
            }

            return result;
        }
    }
}
