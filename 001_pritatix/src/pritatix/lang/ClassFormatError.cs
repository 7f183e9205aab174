using Bali.runtime;

namespace pritatix.lang {
    /// <summary>
    /// As a LinkageError, Class's matching loops catch it and skip that member.
    /// </summary>
    public class ClassFormatError: pritatix.lang.LinkageError {
        public ClassFormatError() : base() { }

        public ClassFormatError(string s) : base(s) { }
    }
}
