/*
 * An IMessage that also carries a URL as a string, read through getUrl.
 */
namespace dramevel.ip.bi.@base.application.message
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.message.IMessage" })]
    public interface IUrlMessage : IMessage
    {
        string getUrl();
    }
}
