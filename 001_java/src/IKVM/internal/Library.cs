/*
 * Creates one shared LibraryVMInterfaceImpl when the type initializes and returns it from getImpl
 * on every call.
 */
using java.lang;

namespace ikvm.@internal
{
    public class Library
    {
        static LibraryVMInterface impl = new LibraryVMInterfaceImpl();
        public static LibraryVMInterface getImpl() { return impl; }
    }
}
