using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bundle.core.bics.modules
{
    #if Smart_Client
    public
    #else
    internal
    #endif
    class Registrator : RegistratorBase
    {
        [LineNumberTable((ushort)16)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Registrator(IActivatorBase activatorBase):base(activatorBase)
        {
        }

        public override void initialize()
        {
        }
    }
}
