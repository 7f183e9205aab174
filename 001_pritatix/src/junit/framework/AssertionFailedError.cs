namespace junit.framework
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;

    /// <summary>
    /// Derives from Error, so code that catches only Exception does not catch it.
    /// </summary>
    public class AssertionFailedError : global::pritatix.lang.Error
    {
        public AssertionFailedError()
        {
        }

        public AssertionFailedError(string message)
            : base(message)
        {
        }
    }
}
