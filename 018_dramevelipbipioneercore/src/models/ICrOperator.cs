/*
 * Holds an untyped operator object, the operator part of a range definition.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public interface ICrOperator
    {
        object Operator { get; set; }
    }
}
