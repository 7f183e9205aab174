/*
 * Abstract base for selection components tied to an INA info object and a component type, both set
 * by the constructor and read through getters. Subclasses supply member names, content copying,
 * the hierarchical-filter choice, the check against a query view and validation. Cloning goes
 * through the Java Object.clone path, and cloneForCharacteristic builds on it to point a shallow
 * copy at another info object. A boolean flag, false until set, records whether conversion to a
 * flat selection is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent", "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentValidation", "java.lang.Cloneable"})]
    public abstract class INAComponent : java.lang.Object, IProviderComponent, IProviderSelectionComponent, IProviderComponentValidation, java.lang.Cloneable.__Interface
    {
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public abstract java.util.List getMemberNames();

        public abstract void copyContent(INAComponent inac, bool b);

        public abstract bool useHierarchicalFilter();

        public abstract bool checkAllMembersBelongToQuery(INAQueryView inaqv);

        [HideFromReflection]
        public abstract bool validate(bool p0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IProviderInfoObject __n39dcf82789b5465d2b75d667()
        {
            // Forwards to getInfoObject, so the explicit interface implementation below and the
            // INA-typed getter always return the same field.
            return getInfoObject();
        }

        public virtual INAInfoObject getInfoObject()
        {
            return infoObject;
        }

        public virtual Selection.ComponentType getType()
        {
            return type;
        }

        [LineNumberTable(37)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[]{"java.lang.CloneNotSupportedException"})]
        public override object clone()
        {
            // Works because the class implements java.lang.Cloneable; without that marker
            // Object.clone throws CloneNotSupportedException instead of returning a field-by-field
            // copy.
            return (INAComponent)(object)base.clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [ThrowsAttribute(new string[]{"java.lang.CloneNotSupportedException"})]
        [NameSig("clone", "()Ljava.lang.Object;")]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object __n5a29863c39811c002e3c2751()
        {
            return clone();
        }

        [LineNumberTable(new byte[] {159, 162, 104, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAComponent(INAInfoObject infoObject, Selection.ComponentType type)
        {
            this.infoObject = infoObject;
            this.type = type;
        }

        [ThrowsAttribute(new string[]{"java.lang.CloneNotSupportedException"})]
        [LineNumberTable(new byte[] {159, 183, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual INAComponent cloneForCharacteristic(INAInfoObject newCharacteristic)
        {
            // The copy is shallow: it shares the type and the flat-selection flag with the
            // original, and any reference fields a subclass adds point to the same objects.
            INAComponent copy = (INAComponent)clone();
            // Only the copy is re-pointed; the original keeps its info object, so both can be used
            // side by side.
            copy.infoObject = newCharacteristic;
            return copy;
        }

        public virtual bool useConvertToFlatSelection()
        {
            return fgx;
        }

        public virtual void setUseConvertToFlatSelection(bool useConvertToFlatSelection)
        {
            int num;
            // The int detour leaves fgx equal to the argument: true gives 1 and then true, false
            // gives 0 and then false.
            if (useConvertToFlatSelection)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            fgx = num != 0;
        }

        public static implicit operator java.lang.Cloneable(INAComponent component)
        {
            java.lang.Cloneable cloneable = default(java.lang.Cloneable);
            // Wraps this reference in the Cloneable struct so the component can be passed where a
            // Java Cloneable is expected.
            cloneable.__ref = component;
            return cloneable;
        }

        [HideFromJava]
        IProviderInfoObject IProviderComponent.getInfoObject()
        {
            return __n39dcf82789b5465d2b75d667();
        }

        protected internal INAInfoObject infoObject;

        protected internal Selection.ComponentType type;

        // Backs useConvertToFlatSelection; starts false and changes only through
        // setUseConvertToFlatSelection or a clone.
        protected internal bool fgx;
    }
}
