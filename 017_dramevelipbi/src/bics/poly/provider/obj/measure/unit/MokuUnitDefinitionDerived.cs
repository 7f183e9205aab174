using System;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{

public partial class MokuUnitDefinitionDerived : dramevel.ip.bi.bics.poly.provider.obj.measure.unit.AbstractMokuUnitDefinition {

#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
#endif
    private int scalingFactor;

#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
#endif
    private int decimalPlaces;

#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 173, 103, 126 })]
    public static dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived newInstance(dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition sourceUnit, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) 
    {
        dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition fromMeasureUnit = measure.getUnitDefinition();
        int decimalPlaces = (sourceUnit.getDefaultDecimalPlaces() != (int)-1 ? sourceUnit.getDefaultDecimalPlaces() : fromMeasureUnit.getDefaultDecimalPlaces());
        return new dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived(sourceUnit, fromMeasureUnit.isCurrency(), fromMeasureUnit.getDefaultScalingFactor(), decimalPlaces);
    }

#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 7, 103, 130, 108, 130, 113, 130, 103, 113, 130, 113, 130 })]
    public override bool equals(object obj) 
      {
        if ((object) this == obj)
          return true;
        if (!base.equals(obj))
          return false;
        if ((object) this.getClass() != (object) java.lang.Object.instancehelper_getClass(obj))
          return false;
        dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived derived = (dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived) obj;
        if (this.decimalPlaces != derived.decimalPlaces)
          return false;
        if (this.scalingFactor != derived.scalingFactor)
          return false;
        return true;
      }


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 27)]
    public static dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived newInstance(dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition sourceUnit, bool isCurrency) 
    {
        return new dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived(sourceUnit, isCurrency);
    }

#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 23)]
    public static dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived newInstance(dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition sourceUnit) 
    {
        return dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived.newInstance(sourceUnit, sourceUnit.isCurrency());
    }


    /// <summary>
    /// Takes type, position and text from the source unit; currency flag, scaling factor and
    /// decimal places are given separately (newInstance with a measure takes them from the
    /// measure's unit).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public MokuUnitDefinitionDerived(dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition sourceUnit, bool isCurrency, int scalingFactor, int decimalPlaces)
      : base(sourceUnit.getType(), sourceUnit.getPosition(), sourceUnit.getText(), isCurrency)
    {
        this.scalingFactor = scalingFactor;
        this.decimalPlaces = decimalPlaces;
    }

    /// <summary>
    /// Copies the source unit completely except for the currency flag; scaling factor and decimal
    /// places are the source unit's own defaults.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public MokuUnitDefinitionDerived(dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition sourceUnit, bool isCurrency)
      : this(sourceUnit, isCurrency, sourceUnit.getDefaultScalingFactor(), sourceUnit.getDefaultDecimalPlaces())
    {
    }

    public override int getDefaultScalingFactor()
      {
        return this.scalingFactor;
      }


    public override int getDefaultDecimalPlaces()
      {
        return this.decimalPlaces;
      }


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 191, 103, 108, 108 })]
    public override int hashCode() 
      {
        int result = base.hashCode();
        result = 31 * result + this.decimalPlaces;
        result = 31 * result + this.scalingFactor;
        return result;
      }
}
}
