/*
 * The smallest result of the rri package, exposing only its ResultType.
 */
namespace dramevel.ip.bi.@base.application.rri
{
    public interface IResult
    {
        ResultType getType();
    }
}
