/*
 * Wraps one dimension so it can be used as an operand in a custom formula. It answers to the
 * provider query-view formula interface, the Moku formula element interface and the Poly formula
 * operand interfaces at once. setCharacteristic stores the dimension, and every getter, including
 * the explicit interface versions, reads that same field, so all views stay in step. Until a
 * dimension is set, the element reports itself as invalid. Both reference queries return empty
 * sets, and the unit definition is always the shared default.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using System.ComponentModel;
using String = System.String;


namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element
{

    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristic", "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement", "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.object.IPolyFormulaOperandDimension" })]
    public class MokuFormulaDimension : java.lang.Object, IProviderQvFormulaCharacteristic, IProviderQvFormulaElement, IMokuFormulaElement, IMokuFormulaBase, IPolyFormulaObject, IPolyFormulaOperandDimension, IPolyFormulaOperand
    {
        // The only state; null until setCharacteristic is called with a dimension.
        private IMokuDimension dimension = null;
        [LineNumberTable(16)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuFormulaDimension()
        {
        }

        public virtual IMokuDimension getDimension()
        {
            return dimension;
        }

        [LineNumberTable(36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuDimension getCharacteristic()
        {
            // Returns the same value as getDimension, offered under the name the
            // characteristic-based interface expects.
            return getDimension();
        }

        public virtual IMokuDimension getPolyValue()
        {
            return dimension;
        }

        [LineNumberTable(26)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual QvFormula.FormulaElementType getType()
        {
            // Always CHARACTERISTIC, so formula consumers treat this element as a dimension
            // operand.
            return QvFormula.FormulaElementType.CHARACTERISTIC;
        }

        public virtual bool isValid()
        {
            // Validity depends only on whether a dimension has been set; the dimension itself is
            // not inspected.
            if (dimension != null)
                return true;
            else
                return false;
        }

        [LineNumberTable(new byte[] { 159, 187, 108 })]
        public virtual void setCharacteristic(IProviderCharacteristic dimension)
        {
           // The argument must be an IMokuDimension or null, since any other
           // IProviderCharacteristic makes the cast throw InvalidCastException. Passing null
           // returns the element to the invalid state.
           this.dimension = (IMokuDimension)dimension;
        }

        [LineNumberTable(50)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override String ToString()
        {
            // The text comes from the wrapped dimension's own ToString, so the element prints as
            // its dimension.
            return ((java.lang.Object)dimension).ToString();
        }

        [LineNumberTable(55)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        public virtual Set getReferencedPreExistingMeasures()
        {
            // Empty because a dimension operand refers to no measures. Collections.emptySet is
            // immutable, so callers cannot add to it.
            return Collections.emptySet();
        }

        [LineNumberTable(60)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
        public virtual Set getReferencedFormulas()
        {
            // Likewise empty: this element refers to no formulas.
            return Collections.emptySet();
        }

        [LineNumberTable(65)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuUnitDefinition getUnitDefinition()
        {
            // Returns the shared default unit definition rather than one derived from the
            // dimension.
            return MokuUnitDefinitionDefault.getInstance();
        }

        [HideFromJava]
        [ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic;")]
        [LineNumberTable(1)]
        IProviderCharacteristic dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristic.getCharacteristic()
        {
            // Explicit implementation for the interface that expects IProviderCharacteristic. It
            // routes to the typed getCharacteristic, so both return the same object.
            return getCharacteristic();
        }

        [LineNumberTable(1)]
        [HideFromJava]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        [NameSig("getPolyValue", "()Ljava.lang.Object;")]
        object IPolyFormulaOperand.getPolyValue()
        {
            // Object-typed view for generic operand handling; it returns the same dimension as the
            // typed getPolyValue.
            return getPolyValue();
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [HideFromJava]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getPolyValue", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
        [ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        IPolyDimension IPolyFormulaOperandDimension.getPolyValue()
        {
            // Narrows the result to IPolyDimension for dimension operands, again reading the same
            // field.
            return getPolyValue();
        }
    }
}
