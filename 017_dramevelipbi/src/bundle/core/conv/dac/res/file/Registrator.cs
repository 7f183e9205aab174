namespace dramevel.ip.bi.bundle.core.conv.dac.res.@file
{

public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
{

#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 16)]
public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) 
      : base(activatorBase)
    {
    }


    public override void initialize() 
      {
      }

}
}
