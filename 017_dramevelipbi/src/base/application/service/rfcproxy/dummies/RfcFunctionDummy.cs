using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.@base.application.service.rfcproxy.dummies
{

    /// <summary>
    /// Besides IRfcFunction, it takes on the server-call proxy, information-provider,
    /// state-serializer and session-bound contracts, so one subclass can be passed wherever any of
    /// these interfaces is expected.
    /// </summary>
    [IKVM.Attributes.Implements(new[] {"dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunction"})]
    public abstract class RfcFunctionDummy : java.lang.Object, IRfcFunction,
        dramevel.ip.bi.@base.application.service.validator.IServerCallProxy,
        dramevel.ip.bi.@base.application.service.validator.IServerCallInformationProvider,
        dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer,
        dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // These three table accessors are the only members a concrete subclass is forced to
        // supply, because the class cannot be instantiated until they exist.
        [HideFromReflection]
        public abstract IRfcTable getImportTableParameter(string p0);

        [HideFromReflection]
        public abstract IRfcTable getExportTableParameter(string p0);

        [HideFromReflection]
        public abstract void setImportTableParameter(string p0, IRfcTable p1);

        // Does nothing and sets nothing, since the class declares no fields for a subclass to rely
        // on.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(24)]
        public RfcFunctionDummy()
        {
        }

        // Both getStateXml overloads throw whatever the mode value is, so the mode is never read
        // here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(28)]
        public virtual string getStateXml(long mode)
        {
            // Each body in this class builds a new DummyNotImplementedException and throws it
            // through java.lang.Throwable.__unmap, so a caller gets that exception type whichever
            // member it reaches.
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(33)]
        public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(38)]
        public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        // Throws instead of answering false, so even code that only asks whether state can be set
        // fails unless a subclass overrides this.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(43)]
        public virtual bool supportsSetState()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        // None of the three setStateByXml overloads (string, stream, DOM reader) forwards to
        // another, so a subclass must override each overload a caller actually uses.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(48)]
        public virtual void setStateByXml(string xml)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(53)]
        public virtual void setStateByXml(java.io.InputStream inputStream)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(58)]
        public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        // No session anchor is held, so session-bound lookups fail here until a subclass supplies
        // one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(63)]
        public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(68)]
        public virtual string getName()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(73)]
        public virtual IRfcStructure getImportingParameters()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(78)]
        public virtual IRfcStructure getExportingParameters()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(83)]
        public virtual IRfcStructure getTablesParameters()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        // execute, isExecuted, getException and getExecutionStatisticString all throw, so this
        // class keeps no record of execution for a subclass to build on.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(88)]
        public virtual string execute()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(93)]
        public virtual string getExecutionStatisticString()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(98)]
        public virtual string getException()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        // The argument is not stored, and getException does not read back any value set here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(103)]
        public virtual void setException(string exception)
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(108)]
        public virtual IRfcProxy getRfcProxy()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(113)]
        public virtual bool isExecuted()
        {
            throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.testing.DummyNotImplementedException());
        }
    }
}
