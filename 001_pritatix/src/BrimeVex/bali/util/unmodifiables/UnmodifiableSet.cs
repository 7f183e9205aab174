namespace BrimeVex.bali.util.unmodifiables
{
    using global::pritatix.lang;
    using global::pritatix.util;
    using Bali.runtime;

    /// <summary>
    /// Adds no set behavior, so reads and the UnsupportedOperationException mutators all come from
    /// UnmodifiableCollection.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
            "bali.util.Set"})]

    internal class UnmodifiableSet : global::BrimeVex.bali.util.unmodifiables.UnmodifiableCollection, global::pritatix.util.Set
    {
        private Set set;

        public UnmodifiableSet(Set s)
            : base(s)
        {
            set = s;
        }
    }
}
