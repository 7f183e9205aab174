/*
 * Acts as a class loader that answers class and resource requests by asking a list of registered
 * loaders in registration order, and remembers both hits and misses so that repeat requests skip
 * the delegate calls. Loaders enter through the addClassLoader overloads, which can also name
 * classes to try first in a given loader and classes to load at once; removeClassLoader and
 * removeAllClassLoaders undo that bookkeeping. Found classes and resource URLs are cached by name,
 * while per-loader sets record what each loader supplied or failed to supply, so removing a loader
 * can evict exactly its cached entries. Every method except the constructor and serviceShutdown is
 * synchronized on the instance, so the shared maps are only touched under that one lock.
 */
namespace dramevel.ip.bi.@base.service.classloader.impl {
    using System;
    using java;


    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.service.ICoreService"})]
    public class PageObjectClassLoader : java.lang.ClassLoader, ICoreService {
        
        // Delegate loaders in registration order; both searches walk this list from index 0, so an
        // earlier loader wins when two can supply the same name.
        [IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/ClassLoader;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        
        private java.util.List classLoaders;


        // Time each loader was registered, read only by getClassLoaderInfo for the diagnostic
        // text.
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;Ljava/util/Date;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        
        private java.util.Map registrationTimes;


        // Cache of classes already found, keyed by class name; a hit here returns before any
        // loader is consulted.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Class;>;")]
        
        private java.util.Map classNameToClassMap;


        // Cache of resource URLs already found, keyed by resource name and filled by
        // findResourceForName.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/net/URL;>;")]
        
        private java.util.Map resourceNameToURLMap;


        // For each loader, the class names it has supplied; removeClassLoader uses this set to
        // evict those names from the class cache.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;Ljava/util/HashSet<Ljava/lang/String;>;>;")]
        
        private java.util.Map classLoaderToClassNamesMap;


        // For each loader, the class names it failed to load; the scan skips a loader for any name
        // in its set. Entries go away only when the loader is removed or all loaders are cleared,
        // so a class that later becomes available in that loader is not retried.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;Ljava/util/HashSet<Ljava/lang/String;>;>;")]
        
        private java.util.Map classLoaderToNegativeClassNamesMap;


        // For each loader, the resource names it has supplied, used to evict URLs from the
        // resource cache when the loader is removed.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;Ljava/util/HashSet<Ljava/lang/String;>;>;")]
        
        private java.util.Map classLoaderToResourceNamesMap;


        // For each loader, the resource names it returned no URL for; that loader is skipped for
        // those names until it is removed or everything is cleared.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;Ljava/util/HashSet<Ljava/lang/String;>;>;")]
        
        private java.util.Map classLoaderToNegativeResourceNamesMap;


        // Preferred loader per class name, set by addClassLoader with a name array; a later
        // registration naming the same class overwrites the earlier entry.
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/ClassLoader;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        
        private java.util.Map classNameToClassLoaderMap;


        // The name array each loader was registered with, kept so removeClassLoader can drop only
        // the preferences that still point at that loader.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/ClassLoader;[Ljava/lang/String;>;")]
        
        private java.util.Map classLoaderToClassNameArrayMap;


        
        // Compared with the runtime class name of a delegate loader; only loaders of exactly that
        // class get the reflective details in getClassLoaderInfo.
        private const string APPLICATION_CLASS_LOADER_NAME = "com.ralvalor.portal.prt.util.ApplicationClassLoader";


        // Lookups never consult the parent loader, because the overridden loadClass and
        // getResource go only to the registered delegates.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {35, 232, 14, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 69, 235, 71})]
        
        public PageObjectClassLoader() {
            classLoaders = new java.util.ArrayList();
            registrationTimes = new java.util.HashMap();
            classNameToClassMap = new java.util.HashMap();
            resourceNameToURLMap = new java.util.HashMap();
            classLoaderToClassNamesMap = new java.util.HashMap();
            classLoaderToNegativeClassNamesMap = new java.util.HashMap();
            classLoaderToResourceNamesMap = new java.util.HashMap();
            classLoaderToNegativeResourceNamesMap = new java.util.HashMap();
            classNameToClassLoaderMap = new java.util.HashMap();
            classLoaderToClassNameArrayMap = new java.util.HashMap();
        }

        
        // Appends the loader and gives it fresh, empty hit and miss sets. Adding a loader that is
        // already listed puts it in the list a second time and replaces its time and four sets,
        // while cache entries it already supplied stay in the caches.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {51, 178, 173, 114, 114, 114, 114})]
        
        public virtual void addClassLoader(java.lang.ClassLoader classLoader) {
            registrationTimes.put(classLoader, new java.util.Date());
            classLoaders.add(classLoader);
            classLoaderToClassNamesMap.put(classLoader, new java.util.HashSet());
            classLoaderToNegativeClassNamesMap.put(classLoader, new java.util.HashSet());
            classLoaderToResourceNamesMap.put(classLoader, new java.util.HashSet());
            classLoaderToNegativeResourceNamesMap.put(classLoader, new java.util.HashSet());
        }

        
        // Empties all ten collections, including both caches and every preference; afterwards
        // every lookup reports not found until loaders are added again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {160, 73, 171, 171, 107, 107, 107, 107, 107, 107, 107, 107})]
        
        public virtual void removeAllClassLoaders() {
            registrationTimes.clear();
            classLoaders.clear();
            classNameToClassMap.clear();
            resourceNameToURLMap.clear();
            classLoaderToClassNamesMap.clear();
            classLoaderToNegativeClassNamesMap.clear();
            classLoaderToResourceNamesMap.clear();
            classLoaderToNegativeResourceNamesMap.clear();
            classNameToClassLoaderMap.clear();
            classLoaderToClassNameArrayMap.clear();
        }

        
        // Registers the loader, then makes it the preferred loader for each listed name, so
        // findClassForName asks it before scanning. The same array reference is stored and read
        // again on removal.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {70, 135, 112, 46, 200, 110})]
        
        public virtual void addClassLoader(java.lang.ClassLoader classLoader, string[] classNames) {
            this.addClassLoader(classLoader);
            foreach (string className in classNames) {
                classNameToClassLoaderMap.put(className, classLoader);
            }
            classLoaderToClassNameArrayMap.put(classLoader, classNames);
        }

        
        // Resolves a name in three stages: the class cache, then the preferred loader if one is
        // recorded, then a scan of all loaders in order that skips loaders whose miss set holds
        // the name. A hit is cached and noted in the supplying loader's hit set; only
        // ClassNotFoundException is caught, so other errors from a delegate propagate. Example:
        // loaders A then B, with x.Y preferred in B; B fails, so the preference is dropped and B
        // marks x.Y missing; the scan tries only A, and if A fails too it returns null, and a
        // later call returns null without asking either loader.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {160, 178, 114, 102, 226, 70, 146, 134, 136, 114, 104, 142, 127, 13, 129, 141, 115, 233, 70, 117, 148, 116, 116, 197, 138, 116, 103, 103, 144, 105, 143, 127, 14, 161, 135, 103, 144, 233, 36, 239, 98})]
        
        private java.lang.Class findClassForName(string className) {
            java.lang.Class cachedClass = (java.lang.Class)classNameToClassMap.get(className);
            if (cachedClass != null) {
                return cachedClass;
            }
            java.lang.ClassLoader registeredLoader = (java.lang.ClassLoader)classNameToClassLoaderMap.get(className);
            if (registeredLoader != null) {
                try {
                    java.lang.Class loadedClass = registeredLoader.loadClass(className);
                    java.util.Set loadedNames = (java.util.Set)classLoaderToClassNamesMap.get(registeredLoader);
                    loadedNames.add(className);
                    classNameToClassMap.put(className, loadedClass);
                    return loadedClass;
                }
                catch (java.lang.ClassNotFoundException) {
                }
                // Once the preferred loader has failed, the preference is removed and the name
                // goes into that loader's miss set, so the scan that follows does not ask it
                // again.
                classNameToClassLoaderMap.remove(className);
                java.util.Set missingNames = (java.util.Set)classLoaderToNegativeClassNamesMap.get(registeredLoader);
                missingNames.add(className);
            }
            for (int i = 0, count = classLoaders.size(); i < count; i++) {
                java.lang.ClassLoader classLoader = (java.lang.ClassLoader)classLoaders.get(i);
                java.util.HashSet negativeNames = (java.util.HashSet)classLoaderToNegativeClassNamesMap.get(classLoader);
                // A null set means no miss set exists yet for this loader; it is created on the
                // first miss below.
                if (negativeNames != null && negativeNames.contains(className)) {
                    continue;
                }
                try {
                    java.lang.Class loadedClass = classLoader.loadClass(className);
                    java.util.HashSet loadedNames = (java.util.HashSet)classLoaderToClassNamesMap.get(classLoader);
                    if (loadedNames == null) {
                        loadedNames = new java.util.HashSet();
                        classLoaderToClassNamesMap.put(classLoader, loadedNames);
                    }
                    loadedNames.add(className);
                    classNameToClassMap.put(className, loadedClass);
                    return loadedClass;
                }
                catch (java.lang.ClassNotFoundException) {
                }
                if (negativeNames == null) {
                    negativeNames = new java.util.HashSet();
                    classLoaderToNegativeClassNamesMap.put(classLoader, negativeNames);
                }
                negativeNames.add(className);
            }
            return null;
        }

        
        // Builds the diagnostic text for one loader. For a loader of the class named above it
        // reflectively calls the no-argument getApplicationName and getInfo and writes name,
        // colon, info and a line break, then always appends a line break and the registration
        // time. Exceptions that map to java.lang.Exception during the reflective calls are
        // swallowed, leaving only the break and the time; other exceptions are rethrown. Any other
        // loader yields a fixed sentence.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {160, 117, 166, 103, 103, 144, 109, 143, 110, 144, 127, 83, 135, 200, 115, 127, 8, 101, 134})]
        
        private string getClassLoaderInfo(java.lang.ClassLoader classLoader) {
            string info = "";
            java.lang.Class loaderClass = java.lang.Object.instancehelper_getClass(classLoader);
            string loaderClassName = loaderClass.getName();
            if (java.lang.String.instancehelper_equals(APPLICATION_CLASS_LOADER_NAME, loaderClassName)) {
                try {
                    java.lang.reflect.Method getApplicationName = loaderClass.getMethod("getApplicationName", (java.lang.Class[])null);
                    string applicationName = (string)getApplicationName.invoke(classLoader, (object[])null);
                    java.lang.reflect.Method getInfo = loaderClass.getMethod("getInfo", (java.lang.Class[])null);
                    string loaderInfo = (string)getInfo.invoke(classLoader, (object[])null);
                    info = new java.lang.StringBuilder(java.lang.String.valueOf((object)info)).append(applicationName).append(":").append(loaderInfo).append("\r\n").ToString();
                }
                catch (System.Exception ex) {
                    java.lang.Exception exception = (java.lang.Exception)java.lang.Throwable.__map(ex, typeof(java.lang.Exception), true);
                    if (exception == null) {
                        throw;
                    }
                    java.lang.Throwable.instancehelper_getMessage(exception);
                }
                java.util.Date registrationTime = (java.util.Date)registrationTimes.get(classLoader);
                info = new java.lang.StringBuilder(java.lang.String.valueOf((object)info)).append("\r\n").append(registrationTime.ToString()).ToString();
            }
            else {
                info = "Not a com.ralvalor.portal.prt.util.ApplicationClassLoader";
            }
            return info;
        }

        
        // Throws ClassNotFoundException with the text "Class <name> not found." when no delegate
        // has the class, and links the class only when resolve is true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {159, 73, 67, 136, 102, 191, 11, 102, 167}), IKVM.Attributes.Throws(new string[]{"java.lang.ClassNotFoundException"})]
        
        protected override java.lang.Class loadClass(string name, bool resolve) {
            java.lang.Class foundClass = this.findClassForName(name);
            if (foundClass == null) {
                throw new java.lang.ClassNotFoundException(new java.lang.StringBuilder("Class ").append(name).append(" not found.").ToString());
            }
            if (resolve) {
                resolveClass(foundClass);
            }
            return foundClass;
        }

        
        // Goes straight to the cached lookup, so the parent loader is not asked and a miss returns
        // null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {161, 19, 136})]
        
        public override java.net.URL getResource(string name) {
            java.net.URL url = this.findResourceForName(name);
            return url;
        }

        
        // Same scheme as class lookup without the per-name preferred loader. As in class lookup,
        // a listed loader with no sets is given new ones.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {161, 25, 114, 102, 194, 115, 146, 115, 109, 165, 136, 102, 115, 105, 142, 162, 233, 46, 235, 85})]
        
        private java.net.URL findResourceForName(string resourceName) {
            java.net.URL url = (java.net.URL)resourceNameToURLMap.get(resourceName);
            if (url != null) {
                return url;
            }
            for (int i = 0, count = classLoaders.size(); i < count; i++) {
                java.lang.ClassLoader classLoader = (java.lang.ClassLoader)classLoaders.get(i);
                java.util.Set negativeNames = (java.util.Set)classLoaderToNegativeResourceNamesMap.get(classLoader);
                if (negativeNames == null) {
                    negativeNames = new java.util.HashSet();
                    classLoaderToNegativeResourceNamesMap.put(classLoader, negativeNames);
                }
                if (negativeNames.contains(resourceName)) {
                    continue;
                }
                url = classLoader.getResource(resourceName);
                if (url != null) {
                    java.util.Set foundNames = (java.util.Set)classLoaderToResourceNamesMap.get(classLoader);
                    if (foundNames == null) {
                        foundNames = new java.util.HashSet();
                        classLoaderToResourceNamesMap.put(classLoader, foundNames);
                    }
                    foundNames.add(resourceName);
                    resourceNameToURLMap.put(resourceName, url);
                    return url;
                }
                negativeNames.add(resourceName);
            }
            return null;
        }

        
        // Shutdown releases every registered loader and cached entry; the lock is taken inside
        // removeAllClassLoaders rather than here.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {41, 102})]
        
        public virtual void serviceShutdown() {
            this.removeAllClassLoaders();
        }

        
        // Registers the loader with its preferred names, then loads each name of the second array
        // at once so the results land in the caches. Results are discarded; a name that no loader
        // has is not reported, only recorded in the miss sets. Names to load become preferences
        // only if they also appear in the first array.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {87, 136, 112, 40, 168})]
        
        public virtual void addClassLoader(java.lang.ClassLoader classLoader, string[] classNames, string[] classNamesToLoad) {
            addClassLoader(classLoader, classNames);
            foreach (string className in classNamesToLoad) {
                this.findClassForName(className);
            }
        }

        
        // Undoes a registration: drops the loader from the list and the time map, evicts every
        // class and URL it supplied from the caches, and discards its miss sets. Preferences from
        // its name array are removed only where they still point at this loader; for example, if
        // L1 and then L2 were registered with a.B, removing L1 leaves a.B preferred in L2. Miss
        // sets of other loaders are untouched, and the list removal takes out only the first
        // matching entry.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {101, 173, 109, 114, 102, 103, 101, 108, 13, 232, 69, 109, 114, 102, 104, 101, 110, 14, 233, 69, 141, 115, 103, 119, 46, 204})]
        
        public virtual void removeClassLoader(java.lang.ClassLoader classLoader) {
            registrationTimes.remove(classLoader);
            classLoaders.remove(classLoader);
            java.util.Set classNames = (java.util.Set)classLoaderToClassNamesMap.remove(classLoader);
            if (classNames != null) {
                for (java.util.Iterator it = classNames.iterator(); it.hasNext();) {
                    string className = (string)it.next();
                    classNameToClassMap.remove(className);
                }
            }
            classLoaderToNegativeClassNamesMap.remove(classLoader);
            java.util.Set resourceNames = (java.util.Set)classLoaderToResourceNamesMap.remove(classLoader);
            if (resourceNames != null) {
                for (java.util.Iterator it = resourceNames.iterator(); it.hasNext();) {
                    string resourceName = (string)it.next();
                    resourceNameToURLMap.remove(resourceName);
                }
            }
            classLoaderToNegativeResourceNamesMap.remove(classLoader);
            string[] registeredNames = (string[])classLoaderToClassNameArrayMap.remove(classLoader);
            if (registeredNames != null) {
                foreach (string registeredName in registeredNames) {
                    if ((java.lang.ClassLoader)classNameToClassLoaderMap.get(registeredName) != classLoader) {
                        continue;
                    }
                    classNameToClassLoaderMap.remove(registeredName);
                }
            }
        }

        
        // Collects one info text per loader into a sorted set, so the output follows string order
        // rather than registration order and identical texts merge; two loaders of other classes,
        // for example, give the fixed sentence once. Each text is followed by a line break, and no
        // loaders gives an empty string.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;"), IKVM.Attributes.LineNumberTable(new byte[] {160, 95, 166, 115, 114, 137, 233, 60, 232, 72, 135, 104, 101, 63, 15, 201})]
        
        public override string ToString() {
            java.util.TreeSet infos = new java.util.TreeSet();
            for (int i = 0, count = classLoaders.size(); i < count; i++) {
                java.lang.ClassLoader classLoader = (java.lang.ClassLoader)classLoaders.get(i);
                string info = this.getClassLoaderInfo(classLoader);
                infos.add(info);
            }
            string result = "";
            for (java.util.Iterator it = infos.iterator(); it.hasNext();) {
                result = new java.lang.StringBuilder(java.lang.String.valueOf((object)result)).append((string)it.next()).append("\r\n").ToString();
            }
            return result;
        }

        
        // Loads without linking, through the same path as the two-argument overload.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {160, 151, 137}), IKVM.Attributes.Throws(new string[]{"java.lang.ClassNotFoundException"})]
        
        public override java.lang.Class loadClass(string name) {
            java.lang.Class loadedClass = this.loadClass(name, false);
            return loadedClass;
        }

        
        // Opens the URL found by getResource; a missing resource and an IOException while opening
        // both yield null, so callers cannot tell them apart.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {160, 251, 136, 102, 162, 162, 127, 7, 134, 162})]
        
        public override java.io.InputStream getResourceAsStream(string name) {
            java.net.URL url = getResource(name);
            if (url == null) {
                return null;
            }
            try {
                return url.openStream();
            }
            catch (java.io.IOException) {
                return null;
            }
        }
    }
}
