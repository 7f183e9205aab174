/*
 * Ina value type built with a null companion type; its initializeSet override adds the two names
 * "Long" and "Bigint" to the inherited set.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
    internal sealed class dd : InaValueType
    {
        internal dd(string name, int ordinal, dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType)
            :
            base(name, ordinal, polyValueType, (InaValueType)null)
        {
            GC.KeepAlive(this);
        }

        protected internal override void initializeSet()
        {
            this.@set.add("Long");
            this.@set.add("Bigint");
        }
    }
}
