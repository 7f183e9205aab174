/*
 * Holds one untyped operand value, the kind range definitions use.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public interface ICrOperand
    {
        object Value { get; set; }
    }
}
