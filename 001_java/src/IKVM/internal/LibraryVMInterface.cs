namespace ikvm.@internal
{
    /// <summary>
    /// What the runtime asks of the class library: making Class objects and boxing values.
    /// </summary>
    public interface LibraryVMInterface
    {
        object newClass(object wrapper, object protectionDomain, object classLoader);

        object getWrapperFromClass(object clazz);

        object box(object obj);

        object unbox(object obj);

        void initProperties(java.util.Properties properties);
    }
}
