/*
 * Abstract base for a logging service that keeps one shared ILogging instance and hands out
 * ILocation objects per class and ICategory objects per CategoryName. Subclasses build these
 * objects through createLocation and createCategory, and they always receive the static English
 * locale. When caching is on, getLocation and getCategory check a per-instance map while holding
 * that map's lock. On a miss they release the lock, build the object, and lock again to store it
 * only if no entry exists yet, so racing callers get the same stored value. The static constructor
 * sets up the locale and the singleton holder before any static member can be used.
 */
using System;
using dramevel.ip.bi.@base.service.impl;


namespace dramevel.ip.bi.@base.service.logging {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.logging.ILogging" })]
    public abstract class LoggingService : CoreService, ILogging, ICoreService
    {
        // Set to English in the static constructor, then read by the property below and by
        // getLocale.
        internal static java.util.Locale hardWiredLocale;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/logging/ILogging;>;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private static ServiceSingleton SINGLETON;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool useCache;
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Class;Lcom/sap/ip/bi/base/service/logging/ILocation;>;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.Map locations;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/sap/ip/bi/base/service/logging/CategoryName;Lcom/sap/ip/bi/base/service/logging/ICategory;>;")]
        private java.util.Map categories;

        // Called on every getLocation call when caching is off, and on each cache miss when it is
        // on. Under a race it can run more than once for the same class, and only the first stored
        // result is kept.
        protected internal abstract ILocation createLocation(java.lang.Class classForLocation, java.util.Locale locale);

        // Called by getCategory in the same way as createLocation, with the same race behaviour.
        protected internal abstract ICategory createCategory(CategoryName categoryName, java.util.Locale locale);

        [IKVM.Attributes.HideFromReflectionAttribute]
        public abstract void setDebugLevel(int debugLevel);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void initializeClass()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.LineNumberTableAttribute(70)]
        public static ILogging getInstance()
        {
            return (ILogging)dramevel.ip.bi.@base.service.logging.LoggingService.SINGLETON.getInstance();
        }

        public static java.util.Locale HARD_WIRED_LOGGING_LOCALE_IS_ENGLISH
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return hardWiredLocale;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                159, 135, 163, 104, 103, 102, 107, 107,
                101, 103, 167
            })]
        protected internal LoggingService(bool useCache)
        {
            bool caching = useCache;
            this.useCache = caching;
            if (caching)
            {
                this.locations = new java.util.HashMap();
                this.categories = new java.util.HashMap();
                return;
            }
            this.locations = null;
            this.categories = null;
        }

        public java.util.Locale getLocale()
        {
            // Returns the static locale, so every instance reports the same value.
            return dramevel.ip.bi.@base.service.logging.LoggingService.HARD_WIRED_LOGGING_LOCALE_IS_ENGLISH;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                77, 104, 114, 130, 105
            })]
        [IKVM.Attributes.SignatureAttribute("<K:Ljava/lang/Object;V:Ljava/lang/Object;>(Ljava/util/Map<TK;TV;>;TK;TV;)TV;")]
        private static object updateIfMissing(java.util.Map m, object k, object pv)
        {
            object existing = m.@get(k);
            // get alone cannot tell an absent key from a key mapped to null, so containsKey
            // decides the second case.
            if (existing != null || m.containsKey(k))
            {
                return existing;
            }
            m.put(k, pv);
            return pv;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                159, 161, 234, 92
            })]
        static LoggingService()
        {
            hardWiredLocale = java.util.Locale.ENGLISH;
            // The holder is keyed by the ILogging class object.
            SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ILogging).TypeHandle));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                159, 170, 103
            })]
        protected internal LoggingService()
            : this(true)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                3, 107
            })]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        protected internal static void setInstance(ILogging instance)
        {
            dramevel.ip.bi.@base.service.logging.LoggingService.SINGLETON.setInstance((object)instance);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(63)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        protected internal static ILogging setInstanceIfNotSet(ILogging instance)
        {
            // Returns whatever the holder returns, cast to ILogging.
            return (ILogging)dramevel.ip.bi.@base.service.logging.LoggingService.SINGLETON.setInstanceIfNotSet((object)instance);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                27, 106
            })]
        public static void release()
        {
            dramevel.ip.bi.@base.service.logging.LoggingService.SINGLETON.release();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                38, 107, 174, 109, 114, 119, 255, 14,
                61, 255, 12, 71, 143, 110, 63, 29
            })]
        public ILocation getLocation(java.lang.Class classForLocation)
        {
            // Without a cache, nothing is locked and each call creates a new location.
            if (this.locations == null)
            {
                return this.createLocation(classForLocation, this.getLocale());
            }
            object lookupLock = (object)this.locations;
            global::System.Threading.Monitor.Enter(lookupLock);
            try
            {
                ILocation cached = (ILocation)this.locations.@get((object)classForLocation);
                
                // A hit includes a key stored with a null value, which is returned as null.
                if (cached != null || this.locations.containsKey((object)classForLocation))
                {
                    ILocation result = cached;
                    // The lock is released before returning on a hit, and the catch block releases
                    // it before rethrowing, so each path exits the monitor once.
                    global::System.Threading.Monitor.Exit(lookupLock);
                    return result;
                }
            }
            catch
            {
                global::System.Threading.Monitor.Exit(lookupLock);
                throw;
            }
            // The lock is dropped before createLocation, so the factory runs while no lock is
            // held, and other threads can read the map or create in parallel.
            global::System.Threading.Monitor.Exit(lookupLock);
            ILocation loc = this.createLocation(classForLocation, this.getLocale());
            object storeLock = (object)this.locations;
            global::System.Threading.Monitor.Enter(storeLock);
            try
            {
                // If another thread stored an entry for this class meanwhile, updateIfMissing
                // returns that entry and loc is discarded. All callers therefore end up with the
                // first stored object.
                var result = (ILocation)dramevel.ip.bi.@base.service.logging.LoggingService.updateIfMissing((java.util.Map)this.locations, (object)classForLocation, (object)loc);
                global::System.Threading.Monitor.Exit(storeLock);
                return result;
            }
            catch
            {
                global::System.Threading.Monitor.Exit(storeLock);
                throw;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]
            {
                58, 107, 174, 109, 114, 119, 255, 14,
                61, 255, 12, 71, 143, 110, 63, 29
            })]
        public ICategory getCategory(CategoryName categoryName)
        {
            // Without a cache, each call builds a fresh category.
            if (this.categories == null)
            {
                return this.createCategory(categoryName, this.getLocale());
            }
            object lookupLock = (object)this.categories;
            global::System.Threading.Monitor.Enter(lookupLock);

            try
            {
                ICategory category = (ICategory)this.categories.@get((object)categoryName);
                // A null stored under the key counts as a hit, the same as in getLocation.
                if (category != null || this.categories.containsKey((object)categoryName))
                {
                    ICategory result = category;
                    global::System.Threading.Monitor.Exit(lookupLock);
                    return result;
                }
            }
            catch
            {
                global::System.Threading.Monitor.Exit(lookupLock);
                throw;
            }
            // The factory runs outside the lock, so two threads that miss at the same time may
            // both create a category for the same name.
            global::System.Threading.Monitor.Exit(lookupLock);
            ICategory value = this.createCategory(categoryName, this.getLocale());
            object storeLock = (object)this.categories;
            global::System.Threading.Monitor.Enter(storeLock);

            try
            {
                // Keeps whichever category was stored first and returns it, so racing callers
                // share a single instance.
                var result = (ICategory)dramevel.ip.bi.@base.service.logging.LoggingService.updateIfMissing((java.util.Map)this.categories, (object)categoryName, (object)value);
                global::System.Threading.Monitor.Exit(storeLock);
                return result;
            }
            catch
            {
                global::System.Threading.Monitor.Exit(storeLock);
                throw;
            }
        }
    }
}
