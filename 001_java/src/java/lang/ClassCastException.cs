/*
 * Runtime exception with no-argument and message constructors; Class.cast throws it.
 */
using global::Java.runtime;

namespace java.lang {
    public class ClassCastException: RuntimeException {
        public ClassCastException() : base() { }
        public ClassCastException(string s) : base(s) { }
    }
}
