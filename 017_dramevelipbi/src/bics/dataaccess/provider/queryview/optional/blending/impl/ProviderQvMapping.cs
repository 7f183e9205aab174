using System;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.impl
{

#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping" })]
#endif
internal sealed class ProviderQvMapping : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvMapping
{
#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
#endif
private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView targetQueryView;
#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
#endif
private dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type;
#if (!COMPACT_FRAMEWORK)
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
[IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvCharacteristicMapping;>;")]
#endif
private java.util.List mappings;


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 162, 104, 103, 103, 107 })]
internal ProviderQvMapping(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView targetQueryView, dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type) 
  {
    this.targetQueryView = targetQueryView;
    this.type = type;
    this.mappings = (java.util.List) new java.util.ArrayList();
  }

  public  dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView getSecondaryQueryView()
  {
    return this.targetQueryView;
  }

  public  dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType getType()
  {
    return this.type;
  }


#if (!COMPACT_FRAMEWORK)
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 180, 115 })]
public  void addCharacteristicMapping(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic primary, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic secondary) 
  {
    this.mappings.@add(new dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.impl.ProviderQvCharacteristicMapping(primary, secondary));
  }

  [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvCharacteristicMapping;>;")]
  public  java.util.List getCharacteristicMappings()
  {
    return this.mappings;
  }
}

}
