/*
 * Keeps, for each calling thread, a record of the session id, passport and session anchor that the
 * thread currently works for, so code deeper in a call can find its session without it being
 * passed along. A private singleton holds a map from the current thread's id to a reusable
 * SessionThread. The public static methods delegate to the singleton's synchronized instance
 * methods, which all lock that one object. A thread associates first, looks up as often as needed
 * and deassociates when done; a lookup before any association returns null.
 */
namespace dramevel.ip.bi.@base.service.session {
  public  class SessionThreadLink : java.lang.Object {

        /// <summary>
        /// Created when the class is first used; every static entry point goes through this
        /// instance, and its Synchronized methods lock on it, so all threads share one lock for map
        /// access.
        /// </summary>
        private static  SessionThreadLink s_singleton =  new SessionThreadLink();

        /// <summary>
        /// When set, each associate and deassociate call appends a line to m_loggingBuffer, and
        /// ToString returns that text instead of the map.
        /// </summary>
        private static  bool s_hasLogging = false;


        /// <summary>
        /// Keyed by the thread id written as a decimal string (thread id 17 gives key "17") and
        /// valued with SessionThread; an entry is added on a thread's first association, and
        /// deassociation only clears its fields.
        /// </summary>
        private java.util.Map m_threadToSession;

        private dramevel.ip.bi.util.builder.bi.BiStringBuilder m_loggingBuffer;


        /*
        * ________________________________________________________________
        */
        private SessionThreadLink()
        : base() {
            m_threadToSession =  new java.util.HashMap();
            m_loggingBuffer = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(typeof(SessionThreadLink));
        }

        /*
        * ________________________________________________________________
        *
        * @param sessionId
        * @param sessionApplication
        *
        * @return
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        /*synchronized*/  private  ISessionThread associateThreadWithSessionId_internal(string sessionId, string passport, ISessionAnchor sessionApplication) {
            // The key always comes from the calling thread, so a thread can set or clear only its
            // own record.
            long threadId = java.lang.Thread.currentThread().getId();
            string key = java.lang.Long.ToString(threadId);
            SessionThread thread = (SessionThread)m_threadToSession.get(key);
            // The first association on this thread creates the record; later calls reuse the same
            // object, so an ISessionThread returned earlier sees the new values.
            if (thread == null) {
                thread =  new SessionThread(threadId);
                m_threadToSession.put(key, thread);
            }
            // All three fields are overwritten on every call, so an overload that passes null
            // clears an earlier value; associating with only an id after associating with an
            // application leaves the application null.
            thread.setId(sessionId);
            thread.setPassport(passport);
            thread.setApplication(sessionApplication);
            if (s_hasLogging) {
                m_loggingBuffer.append("[associate  ] sessionId: ").append(sessionId).append(" threadId: ").append(key).append("\n");
            }

            return thread;
        }

        /*
        * ________________________________________________________________
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        /*synchronized*/  private  void deassociateThreadWithSessionId_internal() {
            long threadId = java.lang.Thread.currentThread().getId();
            string key = java.lang.Long.ToString(threadId);
            SessionThread thread = (SessionThread)m_threadToSession.get(key);
            if (s_hasLogging) {
                m_loggingBuffer.append("[deassociate] sessionId: ").append(thread.getId()).append(" threadId: ").append(key).append("\n");
            }
            // Without a record for this thread nothing is cleared. With one, the record stays in
            // the map with empty fields, so lookupSession still returns it while lookupSessionId
            // returns null.
            if (thread != null) {
                thread.setId(null);
                thread.setPassport(null);
                thread.setApplication(null);
            }
        }

        /*
        * ________________________________________________________________
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        /*synchronized*/  private  void deassociateThreadWithApplication_internal() {
            long threadId = java.lang.Thread.currentThread().getId();
            string key = java.lang.Long.ToString(threadId);
            SessionThread thread = (SessionThread)m_threadToSession.get(key);
            if (s_hasLogging) {
                m_loggingBuffer.append("[deassociateApp] sessionId: ").append(thread.getId()).append(" threadId: ").append(key).append("\n");
            }
            // Only the anchor is cleared; the session id and passport stay, so lookupSessionId
            // still returns the id after this call.
            if (thread != null) {
                thread.setApplication(null);
            }

        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        /*synchronized*/  private  string lookupSessionId_internal() {
            // Calling another synchronized method while already holding the lock works because the
            // monitor is reentrant for the same thread.
            SessionThread thread = lookupSession_internal();
            if (thread == null) {
                return null;
            }
            return thread.getId();
        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        /*synchronized*/  private  SessionThread lookupSession_internal() {
            long threadId = java.lang.Thread.currentThread().getId();
            string key = java.lang.Long.ToString(threadId);
            // Null when this thread has never associated; the cast matches what associate stores.
            SessionThread thread = (SessionThread)m_threadToSession.get(key);
            return thread;
        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        public override string ToString() {
            // With logging on, the result is the collected associate/deassociate trace; otherwise
            // it is the map's own text form.
            if (s_hasLogging) {
                return m_loggingBuffer.resolve();
            }
            return m_threadToSession.ToString();
        }


        /*
        * ________________________________________________________________
        *
        * @param sessionId
        */
        public static ISessionThread associateThreadWithSessionId(string sessionId) {
            // The null check runs before the lock is taken, so a missing id fails with
            // IllegalStateException and leaves the thread's existing record untouched.
            if (sessionId == null) {
                throw new java.lang.IllegalStateException("No session id provided");
            }
            return s_singleton.associateThreadWithSessionId_internal(sessionId, null, null);
        }

        /*
        * ________________________________________________________________
        *
        * @param sessionId
        * @param sessionApplication
        */
        public static ISessionThread associateThreadWithSessionId(string sessionId, ISessionAnchor sessionApplication) {
            if (sessionId == null) {
                throw new java.lang.IllegalStateException("No session id provided");
            }
            return s_singleton.associateThreadWithSessionId_internal(sessionId, null, sessionApplication);
        }

        /*
        * ________________________________________________________________
        *
        * @param sessionId
        * @param passport
        */
        public static ISessionThread associateThreadWithSessionId(string sessionId, string passport) {
            // Sets the passport and clears any application held by this thread's record.
            return s_singleton.associateThreadWithSessionId_internal(sessionId, passport, null);
        }

        /*
        * deassociate sessionApplication with thread
        */
        public static void deassociateThreadWithSessionId() {
            s_singleton.deassociateThreadWithSessionId_internal();
        }

        /*
        * deassociate sessionApplication with thread
        */
        public static void deassociateThreadWithApplication() {
            s_singleton.deassociateThreadWithApplication_internal();
        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        public static string lookupSessionId() {
            return s_singleton.lookupSessionId_internal();
        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        public static ISessionThread lookupSession() {
            // Returns the live record held in the map, so later associations on this thread change
            // what the caller holds.
            return s_singleton.lookupSession_internal();
        }

        /*
        * ________________________________________________________________
        *
        * @return
        */
        public static string getLog() {
            return s_singleton.ToString();
        }

    }
}
