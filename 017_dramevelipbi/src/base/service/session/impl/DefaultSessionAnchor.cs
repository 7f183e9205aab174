/*
 * Holds the settings of one session, keyed by a fixed session id: a counter that hands out ids, an
 * int of trace-mode bit flags, and the debug, debug-level and profiling switches, each with a
 * plain getter and setter. The two trace queries read the flags through getTraceMode, so one
 * setTraceMode call changes the answers of both.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IKVM.Attributes;

#pragma warning disable 109


namespace dramevel.ip.bi.@base.service.session.impl
{
    [Implements(new string[] { "dramevel.ip.bi.base.service.session.ISessionAnchorBase" })]
    public class DefaultSessionAnchor : global::java.lang.Object, global::dramevel.ip.bi.@base.service.session.ISessionAnchorBase, global::dramevel.ip.bi.@base.service.session.ISessionAnchor
    {
        // Set once by the constructor and never changed, so getSessionId returns exactly what the
        // constructor received.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string sessionId;

        // The next value createId hands out; it starts at the int default of 0.
        private int maxIdCounter;

        // A bit set that is stored as given, with no check on which bits are set; the replay and
        // recording queries each test their own bits of it.
        private int traceModeFlags;

        private bool debugMode;

        private int debugLevel;

        private bool profilingMode;

        [LineNumberTable(new byte[]
        {
            159, 185, 104, 103
        })]
        public DefaultSessionAnchor(string sessionId)
        {
            this.sessionId = sessionId;
        }

        public virtual int getTraceMode()
        {
            return traceModeFlags;
        }

        [Obsolete]
        [LineNumberTable(new byte[]
        {
            0, 103
        })]
        public DefaultSessionAnchor(string sessionId, bool isTracingActive)
            : this(sessionId)
        {
        }

        public virtual string getSessionId()
        {
            return sessionId;
        }

        public virtual void close()
        {
        }

        [LineNumberTable(66)]
        public virtual int createId()
        {
            // Post-increment returns the current value and then advances it, so successive calls
            // return 0, 1, 2 and so on, and no value repeats within one instance.
            return maxIdCounter++;
        }

        public virtual void setTraceMode(int mode)
        {
            traceModeFlags = mode;
        }

        [LineNumberTable(81)]
        public virtual bool isRfcTraceReplayActive()
        {
            // Only bit value 8 counts: mode 9 (8 | 1) gives true, and mode 7 (4 | 2 | 1) gives
            // false.
            if ((getTraceMode() & 8) > 0)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(86)]
        public virtual bool isRfcTraceRecordingActive()
        {
            // True when bit 1 or bit 2 is set: mode 2 or 3 gives true and mode 8 gives false.
            // These bits are separate from the replay bit, so mode 9 reports both recording and
            // replay as active.
            if ((getTraceMode() & 1) <= 0 && (getTraceMode() & 2) <= 0)
            {
                return false;
            }
            return true;
        }

        public virtual bool isDebugMode()
        {
            return debugMode;
        }

        public virtual void setIsDebugMode(bool isDebugMode)
        {
            debugMode = isDebugMode;
        }

        public virtual int getDebugLevel()
        {
            return debugLevel;
        }

        public virtual void setDebugLevel(int level)
        {
            debugLevel = level;
        }

        public virtual bool useProfilingMode()
        {
            return profilingMode;
        }

        public virtual void setProfilingMode(bool state)
        {
            profilingMode = state;
        }
    }
}
