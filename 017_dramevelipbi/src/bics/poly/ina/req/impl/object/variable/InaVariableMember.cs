using System;
using System.ComponentModel;

using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
using ikvm.runtime;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.variable
{
    /// <summary>
    /// INTERNAL
    /// Implementation of a member (variable) of the INA service with a value of type IInaFilterStore
    /// </summary>
    /// 
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableMember" })]
    public class InaVariableMember : AbstractInaVariable, IInaVariableMember
    {
        // This holds the filter value given at construction. It may be null, because the
        // constructor does not check it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IInaFilterStore filterStore = null;

        /// <summary>
        /// INTERNAL
        /// Base service object creator
        /// </summary>
        /// <param name="id">variable ID</param>
        /// <param name="filterStore">variable value</param>
        [LineNumberTable(new byte[] { 159, 153, 105, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InaVariableMember(String id, IInaFilterStore filterStore)
          : base(id)
        {
            this.filterStore = filterStore;
        }

        /// <summary> {@inheritDoc}
        /// 
        /// @see dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableWithValue#getValue()
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IInaFilterStore getValue()
        {
            return this.filterStore;
        }

        // This is the untyped bridge for the generic interface method. It forwards to the typed
        // getValue(), so both return the same store.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [NameSig("getValue", "()Ljava.lang.Object;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        object IInaVariableWithValue.getValue()
        {
            return this.getValue();
        }
    }
}
