namespace junit.framework
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;

    /// <summary>
    /// Test case that runs the public method named by mName through .NET reflection.
    /// </summary>
    public class TestCase : global::junit.framework.Assert, global::junit.framework.Test
    {
        private string mName;

        public int countTestCases()
        {
            return 1;
        }

        public string getName()
        {
            return mName;
        }

        /// <summary>
        /// tearDown always runs after runTest. A Throwable thrown by tearDown is swallowed so it
        /// cannot hide a test failure, but an exception from setUp skips both runTest and tearDown.
        /// </summary>
        public void runBare()
        {
            setUp();
            try
            {
                runTest();
            }
            finally
            {
                try
                {
                    tearDown();
                }
                catch (global::java.lang.Throwable)
                {
                }
            }
        }

        public void setName(string iName)
        {
            mName = iName;
        }

        public override string ToString()
        {
            return getName() + "()";
        }

        /// <summary>
        /// Runs the method on this instance, so state from setUp on this instance is visible to
        /// it. The type needs a public method with this name; otherwise GetMethod returns null
        /// and the Invoke call fails.
        /// </summary>
        protected void doRunTest(string iName)
        {
            System.Reflection.MethodInfo method = GetType().GetMethod(iName);
            object instance = this;
            method.Invoke(instance, new object[] { });
        }

        protected void runTest()
        {
            // A null name fails here with an assertion error rather than deep inside reflection.
            assertNotNull(mName);
            doRunTest(mName);
        }

        protected virtual void setUp()
        {
        }

        protected virtual void tearDown()
        {
        }

        public void run(TestResult tr)
        {
            tr.run(this);
        }
    }
}
