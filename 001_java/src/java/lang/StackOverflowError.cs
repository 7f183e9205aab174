/*
 * VirtualMachineError subclass whose two constructors only forward an optional message to the
 * base.
 */
namespace java.lang {
public class StackOverflowError : VirtualMachineError {
    public StackOverflowError() : base() {
    }

    public StackOverflowError(string s) : base(s) {
    }
}

}
