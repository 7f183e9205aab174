/*
 * Runs one lazily created background thread that drains a shared first-in, first-out queue of
 * QueueItem objects. Callers get the thread through getInstance, which creates and starts it once
 * under the static MONITOR_LOCK, and then hand it work with enqueue. The run loop takes the head
 * item under the instance lock and handles it outside the lock, keeping it in currentMonitor. The
 * session id is captured when the thread is built.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.threads {
    using System.Threading;
    using ikvm.@internal;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IKVM.Runtime;
    public class RfcThread : java.lang.Thread {
        private RfcThread() {
            IsRfcThreadActive = false;
            list = new java.util.LinkedList();
            // This runs on the thread that first calls getInstance, not on the new thread, so the
            // id recorded is the one looked up for that caller.
            sessionId = dramevel.ip.bi.@base.service.session.SessionThreadLink.lookupSessionId();
            IsRfcThreadActive = true;
        }
        public static RfcThread getInstance() {
            // The null check and start share one lock, so concurrent first calls create and start
            // exactly one thread. A Java thread may be started only once.
            lock (MONITOR_LOCK) {
                if (s_threadSingleton == null) {
                    s_threadSingleton = new RfcThread();
                    s_threadSingleton.start();
                }
                return s_threadSingleton;
            }
        }
        /// <summary>
        /// Adds under the instance lock; run takes items from the same list under that lock too, so
        /// both sides must be considered together before changing either.
        /// </summary>
        public virtual void enqueue(QueueItem queueItem) {
            lock (this) {
                list.add((object)queueItem);
            }
        }
        [LineNumberTable(new byte[] {24, 101, 240, 69, 151, 205, 159, 49, 236, 50, 235, 87})]
        public override void run() {
            while (IsRfcThreadActive) {
                QueueItem next = null;
                lock (this) {
                    // Taking get(0) and then remove(0) together under the lock gives first-in,
                    // first-out order against add, which appends. The item is handled after the
                    // lock is released, so enqueue is not blocked meanwhile.
                    if (list.size() != 0) {
                        next = (QueueItem)list.get(0);
                        list.remove(0);
                    }
                }
                if (next != null) {
                    currentMonitor = next;
                    try {
                        {
                            currentMonitor.getJcoFunction();
                            currentMonitor.getJcoClient();
                            throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoFunction");
                        }
                    }
                    catch (System.Exception e) {
                        {
                            // __map tests whether the caught exception matches the named exception
                            // type. A match raises a different error and anything else is
                            // rethrown; either way the exception leaves run and ends the loop.
                            var mapped = java.lang.Throwable.__map(e, ByteCodeHelper.DynamicGetTypeAsExceptionType(typeof(RfcThread).TypeHandle, "dramevel.conn.jco.JCoException"), true);
                            if (mapped != null) {
                                throw new java.lang.NoClassDefFoundError("dramevel.conn.jco.JCoException");
                            }
                            throw;
                        }
                    }
                }
            }
        }
        [LineNumberTable((ushort)30)]
        static RfcThread() {
            monitorLock = new java.lang.Object();
        }
        public static object MONITOR_LOCK {
            [HideFromJava]
            get {
                return monitorLock;
            }
        }
        internal static object monitorLock;
        private static RfcThread s_threadSingleton;
        private bool IsRfcThreadActive;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/service/rfcproxy/impl/jco3/threads/QueueItem;>;")]
        private java.util.List list;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string sessionId;
        private QueueItem currentMonitor;
    }
}
