namespace ikvm.runtime
{
    /// <summary>
    /// The Class of T, as a class literal T.class reads it.
    /// </summary>
    public static class ClassLiteral<T>
    {
        public static pritatix.lang.Class Value => Util.getClassFromTypeHandle(typeof(T).TypeHandle);
    }
}
