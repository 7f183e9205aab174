/*
 * Error type for failed assertions, with a no-argument constructor and a constructor that passes
 * its message text to java.lang.Error.
 */
namespace junit.framework
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;

    public class AssertionFailedError : global::java.lang.Error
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
