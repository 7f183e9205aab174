/*
 * Forwards the start and end events of the JavaGlobals singleton to the application's profiling
 * service. RegisterToEvents subscribes two handlers. A start event opens a profiling entry and
 * keeps it in the single _profilingEntry field. The next end event gives that entry its final
 * message and disposes it. Only one entry is held at a time, so a new start event replaces the
 * stored entry.
 */
using System;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.core.profiling.adapters {
    public class CrAdoProfilingEventAdapter {
        private IProfilingEntry _profilingEntry;

        /// <summary>
        /// True only when the sender is a JavaGlobals instance; any other object, or null, gives
        /// false.
        /// </summary>
        public bool CanWorkWith(object iEventSender) {
            return iEventSender is java.globals.JavaGlobals;
        }

        public void UnregisterFromEvents() {
            java.globals.JavaGlobals instance = java.globals.JavaGlobals.Instance;
            instance.ExecutionStarting -= this.Statement_ExecutionStarting;
            instance.ExecutionEnded -= this.Statement_ExecutionEnded;
        }

        public void RegisterToEvents() {
            // Removing the handlers first means repeated calls leave exactly one subscription of
            // each handler instead of stacking duplicates.
            this.UnregisterFromEvents();
            java.globals.JavaGlobals instance = java.globals.JavaGlobals.Instance;
            instance.ExecutionStarting += this.Statement_ExecutionStarting;
            instance.ExecutionEnded += this.Statement_ExecutionEnded;
        }

        private void Statement_ExecutionStarting(object sender, java.globals.JavaProfilingEventArgs args) {
            String eventMessage = args.Message;
            ProfilingTimeType profilingTimeType = MapEnumTypes(args.EventType);
            // If the application or its profiling service is absent, the null-conditional chain
            // stores null and the matching end event does nothing.
            _profilingEntry =
                CrCofGlobals.CofApplication?.ProfilingService?.Start(java.globals.JavaGlobals.Instance, profilingTimeType, eventMessage);
        }

        private void Statement_ExecutionEnded(object sender, java.globals.JavaProfilingEventArgs args) {
            // A using block accepts a null resource, so when no entry was started both SetMessage
            // and Dispose are skipped.
            using (_profilingEntry) {
                _profilingEntry?.SetMessage(args.Message);
            }
        }

        /// <summary>
        /// Maps the Java event type onto the profiling time type: source value 1 maps to 3, and
        /// every other value maps to 0.
        /// </summary>
        private static ProfilingTimeType MapEnumTypes(java.globals.ProfilingEventType iEventType) {
            ProfilingTimeType result = (ProfilingTimeType)0;
            if (iEventType == (java.globals.ProfilingEventType)1) {
                result = (ProfilingTimeType)3;
            }

            return result;
        }
    }
}
