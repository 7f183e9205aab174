/*
 * Supplies an abstract base whose IRfcProxy, object-type and session-binding methods all throw
 * DummyNotImplementedException, and leaves only the statistic-manager getter and setter abstract.
 * A subclass overrides just the calls it must answer, and any other call fails at once instead of
 * returning a default. The class keeps no state, so a session anchor or object description passed
 * in is never stored and nothing links the setters to the getters.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.testing;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.dummies
{
    /// <summary>
    /// Records for the IKVM runtime that the class implements the Java-side IRfcProxy interface,
    /// alongside the .NET interface list below.
    /// </summary>
    [Implements(new string[]
    {
        "dramevel.ip.bi.base.application.service.rfcproxy.IRfcProxy"
    })]
    public abstract class RfcProxyDummy : Object, IRfcProxy, IObjectTypeSupport, ISessionBoundObject
    {
        // Sets nothing up, so a subclass can be built without any session or object description.
        [LineNumberTable((ushort) 25)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RfcProxyDummy()
        {
        }

        [LineNumberTable((ushort) 29)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isApplicable(IObjectDescription objectDescription)
        {
            // Throwable.__unmap turns the Java-side exception object into the .NET exception type
            // so that the C# throw accepts it; every throwing member below uses the same pattern.
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 34)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void initialization(IObjectDescription objectDescription)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 39)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IObjectDescription getObjectDescription()
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 44)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISessionAnchor getSessionAnchor()
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 49)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasFunction(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 54)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRfcFunction createFunction(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        // Both the graceful and the non-graceful creation variants throw here, so neither can be
        // used to test for a missing function unless it is overridden.
        [LineNumberTable((ushort) 59)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRfcFunction createFunctionWithGracefulFailure(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort) 64)]
        public virtual IRfcFunction createFunctionWithoutGracefulFailure(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 69)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRfcStructure createStructure(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 74)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRfcTable createTable(string name)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 79)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addFunctionListener(IRfcFunctionListener listener)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        [LineNumberTable((ushort) 84)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeFunctionListener(IRfcFunctionListener listener)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        // The Signature attribute keeps the Java generic type, a List of IRfcFunctionListener,
        // which the raw java.util.List return type loses.
        [LineNumberTable((ushort) 89)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcFunctionListener;>;")]
        public virtual List getFunctionListener()
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        // Throws just like its getter, so an override that stores the anchor must also override
        // getSessionAnchor, or reads will still throw.
        [LineNumberTable((ushort) 94)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSessionAnchor(ISessionAnchor sessionAnchor)
        {
            throw Throwable.__unmap(new DummyNotImplementedException());
        }

        // Unlike every other member, these two have no throwing body, so each concrete subclass
        // must implement both statistic-manager accessors.
        [HideFromReflection]
        public abstract void setStatisticManager(IStatisticManagerBase p0);

        [HideFromReflection]
        public abstract IStatisticManagerBase getStatisticManager();
    }
}
