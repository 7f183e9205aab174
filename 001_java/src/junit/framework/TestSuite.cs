/*
 * Collects tests in insertion order so callers can count them and fetch each one by its position
 * in the list.
 */
namespace junit.framework
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;

    public class TestSuite : global::java.lang.Object, global::junit.framework.Test
    {
        System.Collections.Generic.List<Test> alltests = new System.Collections.Generic.List<Test>();
        public TestSuite()
        {
        }

        public int countTestCases()
        {
            // Counts added entries only. A nested suite counts as one, whatever it holds.
            return alltests.Count;
        }

        public void addTest(junit.framework.Test test)
        {
            alltests.Add(test);
        }

        public junit.framework.Test testAt(int index)
        {
            // Zero-based, in the order addTest was called. An index outside the list throws from
            // the List indexer.
            return alltests[index];
        }
    }
}
