/*
 * An interface for constant pool writers that declares no members.
 */
namespace ikvm.@internal.stubgen
{
    public interface IConstantPoolWriter
    {
    }
}
