/*
 * Receives an IActivatorBase through bind and unbind calls without keeping it: bind ignores its
 * argument and unbind forwards null to bind, so neither changes any state here.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.application;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.core.@base.application
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.IStartRIC" })]
    public class StartRIC : java.lang.Object, IStartRIC 
    {
        // Virtual, so a subclass override also receives the null that unbind passes.
        public virtual void bindIActivatorBase(IActivatorBase @ref)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(21)]
        public StartRIC()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 169, 103 })]
        public virtual void unbindIActivatorBase(IActivatorBase @ref)
        {
            IActivatorBase activatorBase;
            activatorBase = null;
            bindIActivatorBase(activatorBase);
        }
    }
}
