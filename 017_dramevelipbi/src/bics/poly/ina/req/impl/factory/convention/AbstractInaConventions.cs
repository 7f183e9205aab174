/*
 * Base for named conventions: a subclass passes a fixed name to the protected constructor, and
 * getJsonName returns that name unchanged.
 */
using java;
using java.lang;
using IKVM.Attributes;
using System;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
    [ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.IInaConvention"})]
    public abstract class AbstractInaConventions: java.lang.Object, IInaConvention
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 149, 104, 103})]
        protected internal AbstractInaConventions(string name)
        {
            // Stored once here; the field is marked final and no member assigns it again.
            this.name = name;
        }
        public virtual string getJsonName()
        {
            return name;
        }
    }
}
