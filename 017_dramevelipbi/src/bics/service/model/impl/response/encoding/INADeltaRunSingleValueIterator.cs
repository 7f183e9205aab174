/*
 * Iterator that repeats one integer without end: the first element of the given JSON array.
 * hasNext always reports true, so callers must bound the loop themselves, for example by a known
 * count of values.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    [Implements(new string[] { "java.util.Iterator" })]
    [Signature("Ljava/lang/Object;Ljava/util/Iterator<Ljava/lang/Integer;>;")]
    public class INADeltaRunSingleValueIterator : Object, java.util.Iterator
    {
        private Integer singleValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 232, 58, 236, 71, 114 })]
        public INADeltaRunSingleValueIterator(dramevel.ip.bi.bics.json.api.IJsonArray values)
        {
            singleValue = new Integer(0);
            // Only index 0 is read; for an array [7, 3, 9] every next call returns 7 and the other
            // elements are ignored.
            singleValue = new Integer(values.getInt(0));
        }

        // Returns the same Integer instance on every call and never advances.
        public virtual Integer next()
        {
            return singleValue;
        }

        public virtual bool hasNext()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(31)]
        public virtual void remove()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("next", "()Ljava.lang.Object;")]
        [Modifiers(Modifiers.Public | Modifiers.Volatile | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual object __nd605ac004b3d4aa9663ba898()
        {
            return next();
        }

        // The untyped interface next routes through the typed one, so both return the same
        // instance.
        [HideFromJava]
        object java.util.Iterator.next()
        {
            return __nd605ac004b3d4aa9663ba898();
        }
    }
}
