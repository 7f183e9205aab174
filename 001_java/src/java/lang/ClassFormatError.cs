/*
 * LinkageError subtype offering a no-argument constructor and a message constructor.
 */
using Java.runtime;

namespace java.lang {
    public class ClassFormatError: java.lang.LinkageError {
        public ClassFormatError() : base() { }

        public ClassFormatError(string s) : base(s) { }
    }
}
