/*
 * Holds at most one service object per Class key and checks on insert that the value is an
 * instance of its key's type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.service.@base.service
{
    public class ServiceMap : java.lang.Object
    {
        [Signature("Ljava/util/Map<Ljava/lang/Class<*>;Ljava/lang/Object;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.Map map;

        [LineNumberTable(new byte[] {159, 148, 104, 43})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceMap()
        {
            map = new java.util.HashMap();
        }

        [Signature("<T:Ljava/lang/Object;>(Ljava/lang/Class<TT;>;)TT;")]
        [LineNumberTable(10)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object get(java.lang.Class key)
        {
            // Returns null when nothing is stored for the key; the caller casts the result to the
            // key's type.
            return map.get((object) key);
        }

        [Signature("<T:Ljava/lang/Object;>(Ljava/lang/Class<TT;>;TT;)V")]
        [LineNumberTable(new byte[] {159, 156, 116})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void put(java.lang.Class key, object value)
        {
            // Class.cast throws ClassCastException for a value of another type, so such a value
            // never reaches the map. Null passes the check and is stored. A second put for the
            // same key replaces the first value.
            map.put((object) key, key.cast(value));
        }
    }
}
