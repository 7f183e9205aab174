/*
 * Bundle registrator that hands its activator to RegistratorBase and overrides initialize with an
 * empty body, so it adds no setup of its own.
 */
namespace dramevel.ip.bi.bundle.core.@base.xml
{
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.bundle;
    using dramevel.ip.bi.@base.bundle.impl;

    public class Registrator : RegistratorBase
    {
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(16)]
        public Registrator(IActivatorBase activatorBase)
 : base(activatorBase)
        {
        }

        public override void initialize()
        {
        }
    }

}
