using Bali.runtime;

namespace pritatix.lang {
    /// <summary>
    /// As a LinkageError, it is swallowed by Class's constructor and method matching loops.
    /// </summary>
    public class ClassCircularityError: pritatix.lang.LinkageError {
        public ClassCircularityError() : base() { }

        public ClassCircularityError(string s) : base(s) { }
    }
}
