/*
 * Base security manager: checkPermission throws a not-implemented exception, and checkAccess does
 * nothing, so subclasses override these virtual methods to supply real checks.
 */
using System;
using System.Threading;
using Thread = java.lang.Thread;
using Java.runtime;

namespace java.lang {

/**
* This class represents a generic security manager class.
**/
public class SecurityManager : Object {
    public virtual void checkPermission(RuntimePermission runtimePermission) {
        throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.SecurityManager", "checkPermission(RuntimePermission)", "The method or operation is not implemented.");
    }

    /// <summary>
    /// Empty body, so any thread argument passes unless a subclass overrides this.
    /// </summary>
    virtual internal void checkAccess(object thread) {
    }
}

}
