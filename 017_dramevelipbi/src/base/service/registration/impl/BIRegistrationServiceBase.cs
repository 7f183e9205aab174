/*
 * Provides base lifecycle logic for a registration service that works through an
 * IRegistrationActivator. The activator must be set with setBaseActivator before doInitialize
 * runs. doInitialize then scans the jars in privateServicePath/lib and
 * privateServicePath/private/lib for class names and registers them with the activator, using this
 * object's class loader. It then calls the doInit hook. doDestroy unregisters with the class
 * loader stored during initialization, invalidates the cache and clears the activator.
 * m_classLoader is the state passed from initialization to destruction.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.lang;
using java.util;
using java.io;
using java.util.zip;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.classloader;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory;

using Exception = System.Exception;
using File = java.io.File;
namespace dramevel.ip.bi.@base.service.registration.impl {

[Implements(new string[] { "dramevel.ip.bi.base.service.registration.IBIRegistrationServiceBase"})]
public abstract class BIRegistrationServiceBase : Object, IBIRegistrationServiceBase {

    // Set by doInitialize just before registration and cleared by doDestroy; null means there is
    // nothing to unregister.
    private ClassLoader m_classLoader;
    
    // Read by every step of both lifecycle methods; doDestroy always resets it to null before
    // returning.
    private IRegistrationActivator m_baseActivator;

    public abstract string getKey();

    public virtual void setBaseActivator(IRegistrationActivator activator) {
        m_baseActivator = activator;
    }

    public virtual IRegistrationActivator getBaseActivator()
    {
        return m_baseActivator;
    }
    
    [LineNumberTable(new byte[] { 
        160, 107, 123, 130
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual bool isInitialized() {
        // A missing activator counts as not initialized, so doInitialize fails rather than
        // throwing a null reference error here.
        if(getBaseActivator()==null||!getBaseActivator().isInitialized()) {
            return false;
        }
        return true;
    }

    [Signature("(Ljava/util/Set<Ljava/lang/String;>;Ljava/lang/String;)V")]
   
    [LineNumberTable(new byte[] {
        159, 174, 135, 107, 161, 103, 115, 105,
        113, 165, 131, 255, 55, 72, 134, 102,
        232, 56, 101, 193, 134, 102, 232, 59,
        101, 98, 135, 103, 200, 232, 41, 238,
        112
   })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void addClassNamesFromJar(Set
        classNames, string pathName) {
        // Scans only the direct children of pathName, without recursion; if the directory does not
        // exist, the set is left unchanged.
        File dir = new File(pathName);
        if(!dir.exists()) {
            return;
        }
        File[] jarCandidates = dir.listFiles();
        File[] candidates = jarCandidates;
        int count = candidates.Length;
        for(int index = 0; index<count; index++) {
            File jarCandidate = candidates[index];
            string jarCandidateName = jarCandidate.getName();
            // The ".jar" suffix check is case-sensitive, so a file named "X.JAR" is skipped.
            if(!String.instancehelper_endsWith(((string)(jarCandidateName)), ((string)(".jar"))))
            {
                continue;
            }
            ZipFile zipFile = null;
            try {
                try {
                    // A file that cannot be opened as a zip is skipped, and scanning moves on to
                    // the next candidate.
                    zipFile = new ZipFile(jarCandidate);
                } catch(ZipException) {
                    continue;
                } catch(IOException) {
                    continue;
                }
                Enumeration entries = zipFile.entries();
                while(entries.hasMoreElements()) {
                    string entryName = ((ZipEntry)entries.nextElement()).getName();
                    if(entryName.EndsWith(".class", System.StringComparison.Ordinal)) {
                        // Removes the six-character ".class" suffix and turns path separators into
                        // dots, e.g. "a/b/C$D.class" becomes "a.b.C$D".
                        string className = entryName.Substring(0, entryName.Length-6).Replace('/', '.');
                        // The target is a set, so a class that appears in both lib directories or
                        // in several jars is kept once.
                        classNames.add(className);
                    }
                }
                zipFile.close();
            } catch(Exception localException) {
                if(zipFile!=null) {
                    zipFile.close();
                }
                throw Throwable.__unmap(localException);
            }
        }
    }

    // Hook for subclasses; it runs last in doInitialize, only after registerClasses has succeeded.
    public virtual void doInit() {
    }

    [LineNumberTable(27)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BIRegistrationServiceBase() {
    }

    public void afterInit() {
    }

    [LineNumberTable(new byte[] { 
        125, 139, 127, 1, 204, 177, 102, 127, 6, 104, 127, 26,
        104, 109, 143, 147, 191, 15, 167, 127, 27, 230, 69, 127,
        1, 142
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] { "java.lang.Exception" })]
    protected internal bool doInitialize(string
        publicServicePath, string privateServicePath) {
        try {
            // The exception thrown here is caught by the catch below, logged as FATAL, and
            // rethrown wrapped in a second exception with the same text.
            if(!isInitialized()) {
                string message = String.valueOf(getKey());
                message += " initialization failed";
                throw Throwable.__unmap(new java.lang.Exception(message));
            }
            // getClass returns the runtime class, so this is the class loader of the concrete
            // subclass, not of this base class.
            this.m_classLoader = base.getClass().getClassLoader();
            var classNameSet = new HashSet();
            string libBase = String.valueOf(privateServicePath);
            libBase+=File.separator;
            // For example, privateServicePath "/svc" gives "/svc/lib" here and "/svc/private/lib"
            // below, using the platform separator.
            string lib = libBase+"lib";
            this.addClassNamesFromJar(((Set)classNameSet), ((string)lib));
            string privateLibBase = String.valueOf(privateServicePath);
            privateLibBase+=File.separator;
            privateLibBase+="private";
            privateLibBase+=File.separator;
            string privateLib = privateLibBase+"lib";
            this.addClassNamesFromJar(((Set)classNameSet), ((string)privateLib));
            string[] classNames = new string[((Set)classNameSet).size()];
            // The order of names follows HashSet iteration, not the order of jars or entries.
            classNames = (string [])((Set)classNameSet).toArray((object[])classNames);
            this.getBaseActivator().registerClasses(((ClassLoader)
                this.m_classLoader), ((string[])(classNames)));
            this.doInit();
        } catch(Exception ee) {
            // Any failure, including one from doInit, is logged as FATAL. A failure while logging
            // is ignored so that the wrapped exception is still thrown.
            java.lang.Exception cause = (java.lang.Exception)Throwable.__map(ee, true);
            try {
                this.getBaseActivator().log(Severity.FATAL, cause);
            } catch(Exception) {
            }
            string failure = String.valueOf(
                this.getKey());
            failure+=" initialization failed";
            throw Throwable.__unmap(new java.lang.Exception((string)failure,
                ((Throwable)(cause))));
        }
        // This method either returns true or throws; it never returns false.
        return true;
    }

    [LineNumberTable(new byte[] {
        48, 162, 116, 103, 162, 203, 113, 127,
        39, 103, 63, 5, 159, 16, 103, 102,
        227, 69, 127, 27, 230, 72, 103, 103,
        159, 31, 103, 102, 227, 69, 127, 27,
        230, 70, 166, 149, 127, 2, 191, 42,
        198, 135
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool doDestroy() {
        java.lang.Exception destroyError = null;
        // If either service singleton is unavailable, unregistering and cache invalidation are
        // skipped and only the activator is dropped.
        if(ClassLoaderService.getInstance()==null||
            ObjectFactoryService.getInstanceBase()==null) {
            this.setBaseActivator(null);
            return true;
        }
        if(this.m_classLoader!=null) {
            try {
                try {
                    this.getBaseActivator().unregisterClasses(
                        this.m_classLoader);
                } finally {
                    // The loader is cleared even if unregistering throws, so a later doDestroy
                    // does not try again.
                    this.m_classLoader = null;
                }
            } catch(Exception ee) {
                java.lang.Exception error = (java.lang.Exception)Throwable.__map(ee, true);
                destroyError = error;
                try {
                    this.getBaseActivator().log(
                        Severity.FATAL, error);
                } catch(Exception) {
                }
            }
        }
        
        ICache cache;
        try {
            cache = CacheService.getInstance();
            if(cache!=null) {
                cache.invalidate();
            }
        } catch(Exception ee) {
            java.lang.Exception error = (java.lang.Exception)Throwable.__map(ee, true);
            // Only the first error is kept, so a failure to unregister takes precedence over a
            // cache failure.
            if(destroyError==null) {
                destroyError = error;
            }
            try {
                this.getBaseActivator().log(Severity.FATAL, error);
            } catch(Exception) {
            }
        }
        
        try {
            // The summary line is logged only if an error occurred and FATAL logging is active;
            // any exception raised here is ignored.
            if(destroyError!=null&&this.getBaseActivator().isLogActive(
                Severity.FATAL)) {
                string message = String.valueOf(this.getKey());
                message += " error in destruction";
                this.getBaseActivator().log(Severity.FATAL, message);
            }
        } catch(Exception) {
        }
        this.setBaseActivator(null);
        // Returns true even when errors occurred; they are reported only through the log.
        return true;
    }
}
}
