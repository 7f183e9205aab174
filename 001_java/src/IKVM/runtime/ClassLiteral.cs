namespace ikvm.runtime
{
    /// <summary>
    /// The Class of T, as a class literal T.class reads it.
    /// </summary>
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value => Util.getClassFromTypeHandle(typeof(T).TypeHandle);
    }
}
