/*
 * An IServiceBase that also exposes the IServiceResourceDescription of its system.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceBase" })]
    public interface ISystemService : IServiceBase
    {
        IServiceResourceDescription getSystemDescription();
    }
}
