/*
 * Collects the outcome of a failed service creation: an error type, a message, the service type
 * and system alias involved, an optional connection exception and a growing log. A new instance
 * starts empty through reset. The internal setters, setErrorText and addLog then fill it in, and
 * getTextWithLog joins the pieces into one report string. Setting a connection exception forces
 * the type to FATAL and replaces the text with the message of the deepest cause in its chain. A
 * later setErrorText call overwrites both the type and the text again.
 */
namespace dramevel.ip.bi.@base.application.impl
{
    using IKVM.Attributes;

    [Implements(new string[] {"dramevel.ip.bi.base.application.service.IServiceCreationError"})]
    public class ServiceCreationError : java.lang.Object, service.IServiceCreationError
    {
        // Holds NONE after reset until setErrorText or setConnectionException assigns a type.
        private service.IServiceCreationError.ErrorType m_errorType;
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<**>;")]
        private service.ServiceType m_serviceType;
        private string m_text;
        // Created lazily by the first addLog call and null while nothing has been logged;
        // getTextWithLog relies on that null to leave out the log section.
        private util.builder.bi.BiStringBuilder m_log;
        private global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException m_connectionException;
        private string m_systemAlias;
        private const string CRLF = "\r\n";

        [LineNumberTable(new byte[] { 1, 104, 102 })]
        internal ServiceCreationError()
            : base()
        {
            // Puts every field into its empty state, so a fresh error reports type NONE, no text
            // and no log.
            reset();
        }

        public virtual service.IServiceCreationError.ErrorType getErrorType()
        {
            return this.m_errorType;
        }

        [LineNumberTable(new byte[] { 39, 144, 107, 146, 107, 108, 109, 172, 172, 107, 103, 108, 109, 101, 173, 107, 108, 108, 108, 173, 167, 103 })]
        public virtual string getTextWithLog()
        {
            // Takes a builder from the factory's pool; it is handed back by resolveAndRelease at
            // the end of this method, which also yields the string.
            util.builder.bi.BiStringBuilder biStringBuilder = util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceCreationError).TypeHandle));
            // The prefix "name [alias]: " appears only when a service type is set; the bracketed
            // alias needs both the service type and the alias.
            if (this.m_serviceType != null)
            {
                biStringBuilder.append(this.m_serviceType.getName());
                if (this.m_systemAlias != null)
                {
                    biStringBuilder.append(" [");
                    biStringBuilder.append(this.m_systemAlias);
                    biStringBuilder.append("]");
                }
                biStringBuilder.append(": ");
            }
            // With a connection exception, the root cause's stack trace, after a line break, is
            // printed instead of m_text, even if setErrorText changed m_text afterwards.
            if (this.m_connectionException != null)
            {
                java.lang.Exception rootCause = getRootCause();
                biStringBuilder.append("\r\n");
                biStringBuilder.append(util.ExceptionUtils.getStackTrace(rootCause));
            }
            else
            {
                biStringBuilder.append(this.m_text);
            }
            // With text "x" and one addLog("a"), the result is x, CRLF, the heading, CRLF and then
            // the logged entry, which itself ends in CRLF.
            if (this.m_log != null)
            {
                biStringBuilder.append("\r\n");
                biStringBuilder.append("Service Creation Log:");
                biStringBuilder.append("\r\n");
                biStringBuilder.append(this.m_log);
            }
            string result = biStringBuilder.resolveAndRelease();
            return result;
        }

        public virtual global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException getConnectionException()
        {
            return this.m_connectionException;
        }

        public virtual void setErrorText(service.IServiceCreationError.ErrorType type, string text)
        {
            this.m_text = text;
            this.m_errorType = type;
        }

        [Signature("(Lcom/sap/ip/bi/base/application/service/ServiceType<**>;)V")]
        internal virtual void setServiceType(service.ServiceType serviceType)
        {
            this.m_serviceType = serviceType;
        }

        internal virtual void setSystemAlias(string systemAlias)
        {
            this.m_systemAlias = systemAlias;
        }

        [LineNumberTable(new byte[] { 100, 107, 103, 113 })]
        internal virtual void setConnectionException(global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException connectionException)
        {
            this.m_errorType = service.IServiceCreationError.ErrorType.FATAL;
            this.m_connectionException = connectionException;
            // Must come after the assignment above, because getRootCause walks
            // m_connectionException to find the message.
            this.m_text = this.getRootCause().getMessage();
        }

        [LineNumberTable(new byte[] { 6, 107, 103, 103, 103, 103, 103 })]
        internal virtual void reset()
        {
            this.m_errorType = service.IServiceCreationError.ErrorType.NONE;
            this.m_serviceType = null;
            this.m_text = null;
            this.m_log = null;
            this.m_connectionException = null;
            this.m_systemAlias = null;
        }

        [LineNumberTable(new byte[] { 107, 135, 107, 162, 39, 200 })]
        public virtual java.lang.Exception getRootCause()
        {
            // Follows getCause links until it reaches an exception with no cause; for A caused by
            // B caused by C it returns C. Returns null when no connection exception is set.
            java.lang.Exception exception = this.m_connectionException;
            if (exception == null)
            {
                return null;
            }
            while (exception.getCause() != null)
            {
                exception = (java.lang.Exception)exception.getCause();
            }
            return exception;
        }

        [LineNumberTable(new byte[] { 29, 107, 181, 109, 113 })]
        public virtual void addLog(string text)
        {
            // The first call creates a non-reusable builder, since it is kept in a field across
            // calls instead of being released like the one in getTextWithLog.
            if (this.m_log == null)
            {
                this.m_log = util.builder.bi.BiStringBuilderFactory.getNotReusable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceCreationError).TypeHandle));
            }
            // Each entry ends with CRLF, so the entries come out one per line.
            this.m_log.append(text);
            this.m_log.append("\r\n");
        }

        public virtual string getText()
        {
            return this.m_text;
        }

        [Signature("()Lcom/sap/ip/bi/base/application/service/ServiceType<**>;")]
        public virtual service.ServiceType getServiceType()
        {
            return this.m_serviceType;
        }

        public virtual string getSystemAlias()
        {
            return this.m_systemAlias;
        }
    }
}
