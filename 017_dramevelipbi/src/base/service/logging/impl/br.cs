/*
 * Writes log lines for an ILocation onto the shared BiConsole streams, using the enclosing
 * DefaultLogging for its severity check, locale and category. Each line starts with a prefix from
 * createPrefix, which holds the severity, an optional trace id and a timestamp. The public
 * overloads end up in the private text log or in the localizable-text log. Category arguments are
 * accepted but never read. FATAL and ERROR lines go to the error stream and all other severities
 * to the standard stream, while throwing writes whether or not the severity is activated.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.logging.impl;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.@base.service.logging.impl {
    [InnerClass(null, 0)]
    [Modifiers(Modifiers.Super)]
    [EnclosingMethod("dramevel.ip.bi.base.service.logging.impl.DefaultLogging", "<init>", "(Ljava.util.Locale;I)V")]
    [Implements(new string[] { "dramevel.ip.bi.base.service.logging.ILocation" })]
    [SourceFile("DefaultLogging.java")]
    sealed class br : java.lang.Object, ILocation {
        // Enclosing DefaultLogging, set once by the constructor. isActivated delegates to it, the
        // localizable log reads its locale, and throwing without a severity reads its category.
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
        internal DefaultLogging defaultLogging;

        [LineNumberTable(73)]
        internal br(DefaultLogging localDefaultLogging) {
            this.defaultLogging = localDefaultLogging;
        }

        [LineNumberTable(new byte[] { 160, 152, 144, 109, 140, 102, 104, 172, 123, 140 })]
        private string createPrefix(Severity severity, string traceId) {
            BiStringBuilder localBiStringBuilder = BiStringBuilderFactory.getNextAvailableNoMemoryCheck(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultLogging).TypeHandle));
            localBiStringBuilder.append(severity.ToString());
            localBiStringBuilder.append(" [");
            if (traceId != null){
                localBiStringBuilder.append(traceId);
                localBiStringBuilder.append(",");
            }
            // A new SimpleDateFormat is made on every call, so no formatter is shared between
            // callers.
            localBiStringBuilder.append(new java.text.SimpleDateFormat("yyyy-MM-dd HH:mm:ss").format(new Date()));
            localBiStringBuilder.append("]: ");
            return localBiStringBuilder.resolveAndRelease();
        }

        [LineNumberTable(76)]
        private string formatThrowable(Exception paramThrowable) {
            return ExceptionUtils.convertToString(paramThrowable);
        }

        [LineNumberTable(new byte[] { 30, 137, 118, 127, 6, 101, 159, 6 })]
        private void log(Severity severity, string text) {
            string str = createPrefix(severity, null);
            // Only FATAL and ERROR are sent to the error stream, and every other severity goes to
            // the standard stream.
            if ((severity == Severity.FATAL) || (severity == Severity.ERROR)) {
                BiConsole.err.println(new StringBuilder(String.valueOf(str)).append("| ").append(text).ToString());
            }
            else {
                BiConsole.@out.println(new StringBuilder(String.valueOf(str)).append("| ").append(text).ToString());
            }
        }

        [LineNumberTable(180)]
        public bool isActivated(Severity severity) {
            return this.defaultLogging.isActivated(severity);
        }

        [LineNumberTable(new byte[] {
        63, 117, 159, 1 })]
        public void entering(string method) {
            // Entry messages are logged at INFO and only when INFO is activated, whatever
            // severities are set elsewhere.
            if (this.defaultLogging.isActivated(Severity.INFO))
                log(Severity.INFO, new StringBuilder("Entering method: ").append(method).ToString());
        }

        [LineNumberTable(new byte[] {
        73, 117, 159, 22 })]
        public void entering(string method, object[] parameters) {
            // Arrays.ToString prints the parameters as a bracketed, comma-separated list.
            if (this.defaultLogging.isActivated(Severity.INFO))
                log(Severity.INFO, new StringBuilder("Entering method: ").append(method).append(" Parameters: ").append(Arrays.ToString(parameters)).ToString());
        }

        [LineNumberTable(new byte[] { 160, 85, 108, 105, 118, 127, 22, 101, 191, 68, 
        134, 105, 127, 109, 103, 104, 98, 104, 193 })]
        public void log(Severity severity, ILocalizableText text) {
            string _prefix;
            try
          {
                if (isActivated(severity))
                  {
                    _prefix = createPrefix(severity, null);
                    if ((severity == Severity.FATAL) || (severity == Severity.ERROR))
                      {
                        BiConsole.err.println(new StringBuilder(String.valueOf(_prefix)).append("| ").append(text.format(defaultLogging.locale)).ToString());
                      }
                    else
                      {
                        BiConsole.@out.println(new StringBuilder(String.valueOf(_prefix)).append("| ").append(text.format(defaultLogging.locale)).ToString());
                      }
                }
            }
            catch (dramevel.ip.bi.@base.service.localization.LocalizationException)
          {
                // Errors raised by this fallback print are dropped, so a logging failure does not
                // reach the caller.
                try
              {
                    _prefix = createPrefix(severity, null);
                    BiConsole.@out.println(new StringBuilder(String.valueOf(_prefix)).append("| ").append(text.ToString()).ToString());
                }
                catch (java.lang.VirtualMachineError)
              {
                    throw;
                }
                catch (java.lang.ThreadDeath)
              {
                    throw;
                }
                catch (System.Exception)
              {
                }
            }
        }

        [LineNumberTable(new byte[] { 160, 131, 127, 0, 137, 102, 118, 127, 11, 127, 
        11, 101, 159, 11, 101, 107, 134, 101, 159, 10 })]
        public string throwing(Severity severity, ICategory category, Exception throwable) {
            string str1 = new StringBuilder("L:").append(UUID.randomUUID().ToString()).ToString();
            string str2 = createPrefix(severity, str1);
            if (throwable != null) {
                if ((severity == Severity.FATAL) || (severity == Severity.ERROR)) {
                    BiConsole.err.println(new StringBuilder(String.valueOf(str2)).append("| ").append(throwable.getMessage()).ToString());
                    BiConsole.@out.println(new StringBuilder(String.valueOf(str2)).append("| ").append(throwable.getMessage()).ToString());
                }
                else {
                    BiConsole.@out.println(new StringBuilder(String.valueOf(str2)).append("| ").append(throwable.getMessage()).ToString());
                }
                BiConsole.@out.println();
                // The stack trace is printed only when getStackTrace returns non-null.
                if (throwable.getStackTrace() != null)
                    BiConsole.@out.printStackTrace(throwable);
            }
            else {
                BiConsole.@out.println(new StringBuilder(String.valueOf(str2)).append("| ").append("<throwable=null>").ToString());
            }
            return str1;
        }

        [LineNumberTable(new byte[] { 44, 114 })]
        public void catching(Exception throwable) {
            // Logs at ERROR with no activation check, unlike the overload that takes a severity.
            log(Severity.ERROR, formatThrowable(throwable));
        }

        [LineNumberTable(new byte[] { 53, 108, 142 })]
        public void catching(Severity severity, ICategory category, Exception throwable) {
            if (isActivated(severity))
                log(severity, formatThrowable(throwable));
        }

        [LineNumberTable(new byte[] { 84, 103 })]
        public void entering(ICategory category, string method) {
            entering(method);
        }

        [LineNumberTable(new byte[] { 93, 104 })]
        public void entering(ICategory category, string method, object[] parameters) {
            entering(method, parameters);
        }

        [LineNumberTable(new byte[] { 101, 117, 176 })]
        public void exiting() {
            if (this.defaultLogging.isActivated(Severity.INFO))
                log(Severity.INFO, "Exiting method");
        }

        [LineNumberTable(new byte[] {
        112, 117, 159, 6 })]
        public void exiting(object result) {
            // String.valueOf turns a null result into "null" instead of failing.
            if (this.defaultLogging.isActivated(Severity.INFO))
                log(Severity.INFO, new StringBuilder("Exiting method: ").append(String.valueOf(result)).ToString());
        }

        [Signature("()Ljava/lang/Class<Lcom/sap/ip/bi/base/service/logging/impl/DefaultLogging;>;")]
        public Class getLocationClass() {
            return ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultLogging).TypeHandle);
        }

        [LineNumberTable(189)]
        public bool isActivated(Severity severity, ICategory category) {
            return isActivated(severity);
        }

        [LineNumberTable(new byte[] { 160, 114, 104 })]
        public void log(Severity severity, ICategory category, ILocalizableText text) {
            log(severity, text);
        }

        [LineNumberTable(236)]
        public string throwing(Exception throwable) {
            return throwing(Severity.ERROR, this.defaultLogging.category, throwable);
        }
    }

}
