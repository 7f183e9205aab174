/*
 * Lets TestCase.run(TestResult) execute a test by handing it to runBare. The listener, start and
 * end, error and failure, counting and stop members each throw MethodNotImplementedException with
 * an empty message. The class has no fields, so nothing is kept between calls.
 */
namespace junit.framework
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    /// <summary>
    /// Only run works; every other member throws, so no results are recorded or counted.
    /// </summary>
    public class TestResult : global::java.lang.Object
    {
        public void addError(global::junit.framework.Test test, global::java.lang.Throwable t)
        {
            // Errors are not collected, so a caller that reports one here gets an exception
            // instead.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void addFailure(global::junit.framework.Test test, global::junit.framework.AssertionFailedError t)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void addListener(global::junit.framework.TestListener listener)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void endTest(global::junit.framework.Test test)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public int errorCount()
        {
            // No counter exists, so error, failure and run counts cannot be read even after run
            // returns.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public global::java.util.Enumeration errors()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public int failureCount()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public global::java.util.Enumeration failures()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void removeListener(global::junit.framework.TestListener listener)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        /// <summary>
        /// Takes a TestCase rather than the Test interface, so only test cases run through here.
        /// setUp, runTest and tearDown all happen inside runBare.
        /// </summary>
        public void run(global::junit.framework.TestCase test)
        {
            // Exceptions from the test propagate to the caller; nothing records them.
            test.runBare();
        }
        
        public int runCount()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void runProtected(global::junit.framework.Test test, global::junit.framework.Protectable p)
        {
            // Throws, so a test cannot be wrapped in a Protectable through this class.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool shouldStop()
        {
            // Throws, so there is no stop flag for a caller to poll between tests.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void startTest(global::junit.framework.Test test)
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public void stop()
        {
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public bool wasSuccessful()
        {
            // Since this throws, run returning normally is the only sign of success.
            throw new global::Java.runtime.MethodNotImplementedException("");
        }
        
        public TestResult()
        {
        }
    }
}
