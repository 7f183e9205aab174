/*
 * Stores application cache objects under string names by passing every operation to one
 * AttributeBag that the constructor creates. Reads, writes and clears all go through that bag, so
 * this class only adds a presence test and the cast back to IApplicationCacheObject on retrieval.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.propertybag.impl;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.xml.impl;
using IKVM.Attributes;


namespace dramevel.ip.bi.@base.application.impl
{
	[Implements(new string[]{"dramevel.ip.bi.base.application.bag.IApplicationCacheBag"})]
    public class ApplicationCacheBag : java.lang.Object, dramevel.ip.bi.@base.application.bag.IApplicationCacheBag
    {
		[LineNumberTable(new byte[]{159, 149, 136, 11})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ApplicationCacheBag()
        {
            m_internalBag = new dramevel.ip.bi.@base.propertybag.impl.AttributeBag();
        }
		
		[LineNumberTable((ushort)13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasObject(string name)
        {
            // Only a non-null lookup counts as present, so a name whose value comes back null
            // reads as absent, just like a name never stored.
            if (((object) m_internalBag.getAttribute(name)) != (null))
                return true;
            return false;
        }
		
		[LineNumberTable(new byte[]{159, 160, 110})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void putObject(string name, dramevel.ip.bi.@base.application.bag.IApplicationCacheObject value)
        {
            // The value goes into the bag unchanged, under the given name, with no check of the
            // name or the value.
            m_internalBag.setAttribute(name, (object) value);
        }
		
		[LineNumberTable((ushort)23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.bag.IApplicationCacheObject getObject(string name)
        {
            // The cast succeeds for anything stored through putObject, but a value of another type
            // placed directly in m_internalBag under this name would make it throw
            // InvalidCastException.
            return (dramevel.ip.bi.@base.application.bag.IApplicationCacheObject) m_internalBag.getAttribute(name);
        }
		
		[LineNumberTable(new byte[]{159, 170, 107})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            // Empties the whole bag, so every cached object is dropped.
            m_internalBag.clear();
        }
		
		[LineNumberTable(new byte[]{159, 175, 108})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void clear(string prefix)
        {
            // Which entries match the prefix is decided entirely by AttributeBag.clear(string).
            m_internalBag.clear(prefix);
        }

        // Internal and not readonly, so other code in this assembly can replace or write to the
        // bag without going through the typed methods above.
        internal dramevel.ip.bi.@base.propertybag.impl.AttributeBag m_internalBag;
    }
}
