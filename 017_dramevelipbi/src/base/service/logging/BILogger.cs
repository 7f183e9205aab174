/*
 * Writes log output for one class through a per-class location taken from the logging service
 * singleton, with every message first passed through an English localization service. Each public
 * method takes the same path: the text or object goes in as the only argument of the PLAIN_TEXT
 * key under the BIBaseException class, and the localized result is handed to the location at a
 * fixed severity. The logEntry, logExit, logCallStack and logData family first asks the location
 * whether INFO or DEBUG is activated and does nothing when it is off. The debug, info, warn and
 * error methods log unconditionally and leave filtering to the location. Overloads taking an
 * exception log the message first and then pass the exception to throwing.
 */
namespace dramevel.ip.bi.@base.service.logging {
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.service.localization;
    using java;
    using dramevel.ip.bi.@base.exception;
    using java.lang;
    using IKVM.Attributes;
    
    
    public class BILogger : java.lang.Object {
        
        /// <summary>
        /// Per-class sink resolved once in the constructor; every method writes through it and asks
        /// it which severities are activated.
        /// </summary>
        private dramevel.ip.bi.@base.service.logging.ILocation loggingService;
        
        /// <summary>
        /// English localization service; even plain text is routed through getLocalizableText
        /// before it reaches the sink.
        /// </summary>
        private dramevel.ip.bi.@base.service.localization.ILocalization localizationService;
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(21)]
        public static BILogger getLogger(java.lang.Class clazz) {
            // A new logger is built on every call and nothing here caches instances, so each call
            // repeats the location and localization lookups of the constructor.
            return new dramevel.ip.bi.@base.service.logging.BILogger(clazz);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(64)]
        public virtual bool isInfoEnabled() {
            // The answer is fetched from the sink on each call, not cached in this object.
            return this.loggingService.isActivated(Severity.INFO);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                47, 107, 159, 21})]
        public virtual void logCallStack(string messageToLog) {
            // The INFO check comes first so the localization lookup is skipped entirely when INFO
            // is off; the unguarded info method always hands its text to the sink.
            if (this.isInfoEnabled()) {
                // Every message has the same shape: the BIBaseException class as text source, the
                // key PLAIN_TEXT and the message as its single argument. getClassFromTypeHandle
                // turns the .NET type into the java.lang.Class the localization API takes.
                this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                messageToLog}));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                35, 107, 159, 41})]
        public virtual void logEntry(string methodName) {
            // Checking first means the StringBuilder concatenation is only paid for when INFO is
            // activated.
            if (this.isInfoEnabled()) {
                // For methodName "load" the argument becomes "##Entering Method load"; a null name
                // is appended by StringBuilder.append as the text "null".
                this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                new StringBuilder().append("##Entering Method ").append(methodName).ToString()}));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(60)]
        public virtual bool isDebugEnabled() {
            return this.loggingService.isActivated(Severity.DEBUG);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                82, 107, 159, 21})]
        public virtual void logData(string messageToLog) {
            // DEBUG counterpart of logCallStack: nothing is formatted unless DEBUG is activated.
            if (this.isDebugEnabled()) {
                this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                messageToLog}));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                41, 107, 159, 41})]
        public virtual void logExit(string methodName) {
            if (this.isInfoEnabled()) {
                // Mirrors logEntry with the "##Exiting Method " prefix, so a pair of calls
                // brackets a method in the INFO output.
                this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                new StringBuilder().append("##Exiting Method ").append(methodName).ToString()}));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 157, 104, 113, 112})]
        public BILogger(java.lang.Class clazz) : 
                base() {
            // The location is looked up for the given class in the logging service singleton;
            // getLogger passes its argument straight through to here.
            this.loggingService = LoggingService.getInstance().getLocation(clazz);
            // Fixed to English, so messages are formatted the same whatever the default locale is.
            this.localizationService = LocalizationService.getInstance(java.util.Locale.ENGLISH);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 167, 127, 21})]
        public virtual void debug(object objToLog) {
            // The object goes into the argument array as it is, leaving its conversion to text to
            // getLocalizableText. Unlike logData, this and the other plain severity methods have
            // no activation check.
            this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            objToLog}));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 171, 127, 21})]
        public virtual void debug(string messageToLog) {
            this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 175, 127, 21, 109})]
        public virtual void debug(string messageToLog, java.lang.Exception e) {
            this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
            // The message is logged before throwing records the exception, so the two entries
            // appear in that order.
            this.loggingService.throwing(e);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 180, 108})]
        public virtual void error(java.lang.Exception e) {
            // Only the exception is recorded, through catching rather than throwing, and no
            // message text is logged.
            this.loggingService.catching(e);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 184, 127, 21})]
        public virtual void error(string messageToLog) {
            this.loggingService.log(Severity.ERROR, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                159, 188, 127, 21, 109})]
        public virtual void error(string messageToLog, java.lang.Exception e) {
            this.loggingService.log(Severity.ERROR, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
            // Same message-then-exception order as the debug overload, at ERROR severity.
            this.loggingService.throwing(e);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                1, 127, 21})]
        public virtual void info(string messageToLog) {
            this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                5, 127, 21, 109})]
        public virtual void info(string messageToLog, java.lang.Exception e) {
            this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
            // Same message-then-exception order, at INFO severity and without an activation check.
            this.loggingService.throwing(e);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                18, 127, 21})]
        public virtual void warn(string messageToLog) {
            this.loggingService.log(Severity.WARNING, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                22, 127, 21, 109})]
        public virtual void warn(string messageToLog, java.lang.Exception e) {
            this.loggingService.log(Severity.WARNING, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                            messageToLog}));
            // Same message-then-exception order, at WARNING severity.
            this.loggingService.throwing(e);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                53, 107, 127, 21, 141})]
        public virtual void logCallStack(string messageToLog, java.lang.Exception e) {
            // When INFO is off both the message and the exception are dropped, unlike info with an
            // exception, which always logs both.
            if (this.isInfoEnabled()) {
                this.loggingService.log(Severity.INFO, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                messageToLog}));
                this.loggingService.throwing(e);
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                70, 107, 159, 21})]
        public virtual void logData(object objToLog) {
            if (this.isDebugEnabled()) {
                // The object is passed unconverted, as in debug(object), but only when DEBUG is
                // activated.
                this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                objToLog}));
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {
                94, 107, 127, 21, 173})]
        public virtual void logData(string messageToLog, java.lang.Exception e) {
            if (this.isDebugEnabled()) {
                this.loggingService.log(Severity.DEBUG, this.localizationService.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.exception.BIBaseException).TypeHandle), "PLAIN_TEXT", new object[] {
                                messageToLog}));
                // The exception is recorded only inside the DEBUG check, after the message.
                this.loggingService.throwing(e);
            }
        }
    }
}
