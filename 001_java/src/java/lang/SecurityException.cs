/*
 * RuntimeException subclass whose constructors only forward an optional message to the base class.
 */
namespace java.lang {
public class SecurityException : RuntimeException {
    public SecurityException() : base() {
    }

    public SecurityException(string s) : base(s) {
    }
}

}
