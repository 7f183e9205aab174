/*
 * Provides one shared Runtime object through getRuntime and forwards its memory, processor,
 * garbage collection and tracing queries to IKVM.NativeCode.java.lang.Runtime. The shorter exec
 * overloads fill in null for the missing environment and directory and defer to the three-argument
 * forms. loadLibrary0 resolves a bare library name to a .dll path on Windows and passes it to
 * ClassLoader.loadLibrary.
 */
using System;
using System.Threading;
using java.io;
using java.security;
using Java.runtime;

namespace java.lang {

public class Runtime : Object {
    /// <summary>
    /// Created once during type initialization; the private constructor keeps it the only instance.
    /// </summary>
    private static readonly Runtime currentRuntime = new Runtime();

    private Runtime() {
    }

    public virtual long freeMemory() {
        return IKVM.NativeCode.java.lang.Runtime.freeMemory(this);
    }

    public virtual long totalMemory() {
        return IKVM.NativeCode.java.lang.Runtime.totalMemory(this);
    }

    public virtual long maxMemory() {
        return IKVM.NativeCode.java.lang.Runtime.maxMemory(this);
    }

    public virtual void addShutdownHook(Thread hook) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "addShutdownHook(Thread)", "The method or operation is not implemented.");
    }

    public virtual int availableProcessors() {
        return IKVM.NativeCode.java.lang.Runtime.availableProcessors(this);
    }

    public virtual Process exec(string command) {
        return exec(command, (string[])null, (File)null);
    }

    public virtual Process exec(string[] cmdarray) {
        return exec(cmdarray, (string[])null, (File)null);
    }

    public virtual Process exec(string[] cmdarray, string[] envp) {
        return exec(cmdarray, envp, (File)null);
    }

    public virtual Process exec(string command, string[] envp) {
        return exec(command, envp, (File)null);
    }

    public virtual Process exec(string command, string[] envp, File dir) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "exec(string,string[],File)");
    }

    public virtual Process exec(string[] cmdarray, string[] envp, File dir) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "exec(string[],string[],File", "The method or operation is not implemented.");
    }

    public virtual void exit(int status) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "exit(int)", "The method or operation is not implemented.");
    }

    public virtual void gc() {
        IKVM.NativeCode.java.lang.Runtime.gc(this);
    }

    /// <summary>
    /// Returns the stream unchanged, with no character conversion.
    /// </summary>
    public virtual InputStream getLocalizedInputStream(InputStream @in) {
        return @in;
    }

    public virtual OutputStream getLocalizedOutputStream(OutputStream @out) {
        return @out;
    }

    public static Runtime getRuntime() {
        return currentRuntime;
    }

    public virtual void halt(int status) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "halt(int)", "The method or operation is not implemented.");
    }

    public virtual void load(string filename) {
        // Looks up the calling class through System2.getCallerClass and passes it, with the file
        // name, to load0.
        load0(System2.getCallerClass(), filename);
    }

    virtual internal void load0(Class clazz, string filename) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "load0(Class,string)", "The method or operation is not implemented.");
    }

    public virtual void loadLibrary(string libname) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "loadLibrary(string)", "The method or operation is not implemented.");
    }

    /// <summary>
    /// Resolves libname to a full .dll path, first in the current directory and then in each
    /// ';'-separated entry of the windows.path property, and loads it for clazz.
    /// </summary>
    virtual internal void loadLibrary0(Class clazz, string libname) {
        // Only an os.name of exactly "Windows" is handled; any other value, or a missing one, ends
        // in UnsatisfiedLinkError.
        if (System2.getProperty("os.name") == "Windows") {
            // A bare name is required because the search below builds each path by appending the
            // name.
            if (libname.IndexOf(File.separatorChar) > -1) {
                throw new UnsatisfiedLinkError("Directory separator should not appear in library name: " + libname);
            }
            // The current directory takes precedence over every windows.path entry.
            if (System.IO.File.Exists(Environment.CurrentDirectory + "\\" + libname + ".dll"))
            {
                libname = Environment.CurrentDirectory + "\\" + libname + ".dll";
            }
            else
            {
                // Entries are tried in order and the first folder holding the .dll is used.
                // Example: with no foo.dll in the current directory, and windows.path
                // "C:\lib;D:\bin" where only D:\bin holds it, libname becomes D:\bin\foo.dll.
                string[] paths = System2.getProperty("windows.path").Split(new char[] { ';' });
                for (int i = 0; i < paths.Length; i++)
                {
                    if (System.IO.File.Exists(paths[i] + "\\" + libname + ".dll"))
                    {
                        libname = paths[i] + "\\" + libname + ".dll";
                        break;
                    }
                }
            }
            // The name was checked to hold no separator, so one appears now only if a path was
            // substituted; this relies on File.separatorChar being the backslash used to join the
            // paths.
            if (libname.IndexOf(File.separatorChar) == -1) {
                throw new UnsatisfiedLinkError("the following library was not found in the given path folders: " + libname);
            }

            ClassLoader.loadLibrary(clazz, libname, false);
        } else {
            throw new UnsatisfiedLinkError("Unsupported Opperating System occur for library name: " + libname);
        }
    }

    public virtual bool removeShutdownHook(Thread hook) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "removeShutdownHook(Thread)", "The method or operation is not implemented.");
    }



    public virtual void runFinalization() {
        // Unlike the other native calls here, this one does not pass this instance.
        IKVM.NativeCode.java.lang.Runtime.runFinalization0();
    }

    public static void runFinalizersOnExit(bool value) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Runtime", "runFinalizerOnExit(bool)", "The method or operation is not implemented.");
    }

    public virtual void traceInstructions(bool b) {
        // Both tracing switches are forwarded with this instance and the flag.
        IKVM.NativeCode.java.lang.Runtime.traceInstructions(this, b);
    }

    public virtual void traceMethodCalls(bool b) {
        IKVM.NativeCode.java.lang.Runtime.traceMethodCalls(this, b);
    }

}

}
