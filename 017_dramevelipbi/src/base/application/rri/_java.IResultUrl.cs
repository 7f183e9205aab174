/*
 * An IResult that also carries a URL string.
 */
namespace dramevel.ip.bi.@base.application.rri
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.rri.IResult" })]
    public interface IResultUrl : IResult
    {
        string getUrl();
    }
}
