/*
 * Passes the activator to RegistratorBase on construction. Its initialize override has an empty
 * body and does not call the base version, so initializing this registrator does nothing.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bundle.core.service;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.exception;

namespace dramevel.ip.bi.bundle.core.service.generic
{
    public class Registrator : RegistratorBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase)
            : base(activatorBase)
        {
        }

        public override void initialize()
        {
        }
    }

}
