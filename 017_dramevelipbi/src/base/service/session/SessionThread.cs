/*
 * Holds the identity of one session thread: the thread id is set once in the constructor, while
 * the id, passport and session anchor are filled in later and read back through the getters, each
 * returning null until its setter runs.
 */
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.session {

    [Modifiers(Modifiers.Synchronized), Implements(new string[] { "dramevel.ip.bi.base.service.session.ISessionThread" })]
    internal sealed class SessionThread : Object, ISessionThread {

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private long m_threadId;

        private string m_id;

        private string m_passport;

        private ISessionAnchor m_application;

        [LineNumberTable(new byte[] { 159, 166, 104, 103 })]
        internal SessionThread(long threadId) {
            this.m_threadId = threadId;
        }

        // The setters are internal and overwrite without any check, so only code in this assembly
        // can fill in or replace these values, in any order.
        internal void setId(string id) {
            this.m_id = id;
        }

        internal void setPassport(string passport) {
            this.m_passport = passport;
        }

        internal void setApplication(ISessionAnchor application) {
            this.m_application = application;
        }

        public string getId() {
            return m_id;
        }

        public string getPassport() {
            return m_passport;
        }

        public long getThreadId() {
            return m_threadId;
        }

        public ISessionAnchor getApplication() {
            return m_application;
        }
    }
}
