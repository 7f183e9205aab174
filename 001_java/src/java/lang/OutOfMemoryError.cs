/*
 * VirtualMachineError subtype; both constructors only forward an optional message to the base.
 */
namespace java.lang
{
    public class OutOfMemoryError : VirtualMachineError
    {
        public OutOfMemoryError() { }

        public OutOfMemoryError(string s) : base(s) { }
    }
}
