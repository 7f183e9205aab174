/*
 * An IObject that checks whether it applies to an ISender and processes that sender into an
 * IResult.
 */
namespace dramevel.ip.bi.@base.application.rri
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
    public interface IReceiver : dramevel.ip.bi.@base.application.@base.IObject
    {
        bool isApplicable(ISender @is);

        IResult processRRI(ISender @is);
    }
}
