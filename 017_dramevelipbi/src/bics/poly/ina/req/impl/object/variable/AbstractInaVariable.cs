/*
 * Base for IInaVariable implementations that holds one identifier. The constructor sets it once,
 * and getId and ToString both return it unchanged, so a variable prints as its id.
 */
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
using ikvm.runtime;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.variable
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariable" })]
    public abstract class AbstractInaVariable : java.lang.Object, IInaVariable
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string id;

        /// <summary>INTERNAL
        /// Base service object creator</summary>
        /// <param name="id">variable ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 150, 104, 103 })]
        public AbstractInaVariable(string id)
          : base()
        {
            // There is no null check. A null id is stored and then returned by both getId and
            // ToString.
            this.id = id;
        }

        /// <summary> {@inheritDoc}
        /// 
        /// @see dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariable#getId()
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getId()
        {
            return this.id;
        }

        /// <summary> {@inheritDoc}
        /// 
        /// @see java.lang.Object#toString()
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this.id;
        }
    }
}
