/*
 * Wraps a Set as a read-only collection: the set goes to the UnmodifiableCollection base
 * constructor, and a reference to it is also kept here.
 */
namespace BrimeVex.java.util.unmodifiables
{
    using global::java.lang;
    using global::java.util;
    using Java.runtime;

    [global::IKVM.Attributes.Implements(new string[] {
            "java.util.Set"})]

    internal class UnmodifiableSet : global::BrimeVex.java.util.unmodifiables.UnmodifiableCollection, global::java.util.Set
    {
        // Holds the same object passed to the base constructor. No code shown in this class reads
        // it.
        private Set set;

        public UnmodifiableSet(Set s)
            : base(s)
        {
            set = s;
        }
    }
}
