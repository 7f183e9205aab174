/*
 * Serves one value without end. The constructor reads the first element of the given JSON array
 * once; after that, hasNext always reports true and next keeps returning that element. Iteration
 * never ends by itself, so a caller has to stop on its own count. remove is not supported.
 */
using dramevel.ip.bi.bics.json.api;
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    [Implements(new string[] { "java.util.Iterator" })]
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Iterator<TT;>;")]
    public class INARunSingleValueIterator : java.lang.Object, java.util.Iterator
    {
        internal object singleValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 157, 104, 109 })]
        public INARunSingleValueIterator(IJsonArray values)
        {
            singleValue = values.get(0);
        }

        public virtual bool hasNext()
        {
            return true;
        }

        [Signature("()TT;")]
        public virtual object next()
        {
            return singleValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(31)]
        public virtual void remove()
        {
            throw java.lang.Throwable.__unmap(new UnsupportedOperationException());
        }
    }
}
