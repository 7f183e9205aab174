using System;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
[IKVM.Attributes.SourceFileAttribute("BocJsConnection.java")]
[IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection", "getInaCapability", "()Ldramevel.ip.bi.bics.poly.ina.req.api.IInaCapability;")]
[IKVM.Attributes.InnerClassAttribute(null, default(IKVM.Attributes.Modifiers))]
[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability" })]
#endif
internal sealed class BocJsInaCapability : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability
{


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 141)]
internal BocJsInaCapability(dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection connection)  {
    this.connection = connection;
}


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 145)]
public  dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability getSelectionCapability() 
{
    return new dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsSelectionCapability(this.connection);
}


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute((ushort) 159)]
public  dramevel.ip.bi.bics.poly.ina.api.IInaLayoutCapability getLayoutCapability()
{
    return new dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsLayoutCapability(this.connection);
}

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
#endif
internal readonly dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection connection;
}

}
