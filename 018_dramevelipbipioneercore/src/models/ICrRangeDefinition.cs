/*
 * A range condition with one operator and two operand slots.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public interface ICrRangeDefinition
    {
        ICrOperator Operator { get; set; }

        ICrOperand Operand1 { get; set; }

        ICrOperand Operand2 { get; set; }
    }
}
