/*
 * LinkageError subtype offering a no-argument constructor and a message constructor.
 */
using Java.runtime;

namespace java.lang {
    public class ClassCircularityError: java.lang.LinkageError {
        public ClassCircularityError() : base() { }

        public ClassCircularityError(string s) : base(s) { }
    }
}
