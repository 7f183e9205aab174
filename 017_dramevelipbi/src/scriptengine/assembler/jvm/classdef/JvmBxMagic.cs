using System.Runtime.CompilerServices;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
    #if Smart_Client
    public
    #else
    internal
    #endif
    class JvmBxMagic : JvmBxRaw
    {
        [LineNumberTable(new byte[] { (byte)159, (byte)156, (byte)127, (byte)1 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JvmBxMagic()
:
            base(unchecked(new byte[] { (byte)(-54), (byte)(-2), (byte)(-70), (byte)(-66) }))
        {
        }
    };
}
